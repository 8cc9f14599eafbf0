using UnityEngine;

/// <summary>
/// Spins at 30, 60 and 90 degrees per second on x, y and z.
/// </summary>
public class CoinRotate : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// As you'll notice here, we are rotating along every axis but with different strengths
		transform.Rotate(new Vector3( 15 , 30, 45) * Time.deltaTime * 2);
	    
	}
}
