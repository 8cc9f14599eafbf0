using UnityEngine;

/// <summary>
/// Keeps the camera over its target, at the camera's own depth.
/// </summary>
public class GameCamera : MonoBehaviour {

	private Transform target;

	public void SetTarget(Transform t)
	{
		target = t;
	}

	void LateUpdate()
	{
		transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
	}
}
