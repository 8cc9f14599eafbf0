using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sends the touch messages to the objects under touches; goes on the main camera.
/// </summary>
public class TouchInput : MonoBehaviour {

	// Objects under a touch last frame
	private List<GameObject> touched = new List<GameObject>();

	void Update () {
		List<GameObject> now = new List<GameObject>();
		foreach (Touch touch in Input.touches)
		{
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(touch.position), out hit))
			{
				now.Add(hit.transform.gameObject);
				string message = touch.phase == TouchPhase.Began ? "OnTouchDown" : touch.phase == TouchPhase.Ended ? "OnTouchUp" : "OnTouchStay";
				hit.transform.gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
			}
		}
		foreach (GameObject go in touched)
			if (!now.Contains(go))
				go.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
		touched = now;
	}
}
