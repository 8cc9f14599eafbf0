/*
 * Spawns the player prefab at the origin, gives its transform to this object's GameCamera, then
 * eases the main camera's field of view toward 30.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

		public GameObject player; 
	private GameCamera cam;
	private float speed = 100;
	private int newFoV = 5;
	
	
	void Start()
	{
		
		cam = GetComponent<GameCamera>(); 
		
		SpawnPlayer(); 
	}
	
	
	void Update()
	{
		// Each frame closes 1/speed (1%) of the gap: 60 becomes 59.7.
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, newFoV, 1/speed); 
	}
	
	void SpawnPlayer()
	{
		newFoV =30; 
		cam.SetTarget((Instantiate(player, Vector3.zero, Quaternion.identity) as GameObject).transform); 
	}
}
