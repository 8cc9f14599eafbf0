using UnityEngine;
 
 
public class ExplodingCubes : MonoBehaviour {
	
	/// <summary>
	/// Cubes that fall below y = -1 are destroyed.
	/// </summary>
	void Update ( ) {
		
		// Keypress "b" explodes again: each cube splits itself once
		
		if(Input.GetKeyUp(KeyCode.B))
		{
			createNewCubes();
		}
		// if cube about to go off screen
		if (transform.position.y < -1)
		{
			// we could do what we like here, in my case just destroy it
			Destroy(gameObject);
		}
	}
	// if the player clicks to cut/tunnel 
	void OnMouseDown () {
		
		// if left mouse click
		if(Input.GetMouseButtonDown(0))
		{
			createNewCubes();
		}
	}
	/// <summary>
	/// Replaces this cube with four half-scale cubes of one shared random colour. Each child gets
	/// its own ExplodingCubes, so it can split again. Each generation halves the scale, for example
	/// 1, then 0.5, then 0.25.
	/// </summary>
	void createNewCubes()
	{
		// for the size of parts later on 
		Vector3 scale = transform.localScale;
		
		//obtain the bounds for sizes and positions 	
		Vector3 centre = renderer.bounds.center;
		// These bounds are in world space, so length is the cube's height in world units.
		Vector3 min =  renderer.bounds.min;
		Vector3 max =  renderer.bounds.max;
		
		// from the center location
		// look at the center, find the height of the cube  
		float length = max.y - min.y;
		 
		//calculate position of explosion, look at the explosion as coming from a bit below the cube
		Vector3 position = new Vector3(centre.x+Random.Range(-2.0f,2.0f), min.y-Random.Range(5.0f,10.0f), centre.z+Random.Range(-2.0f,2.0f));
		 
		// look down the y-axis (upwards) for each new cube
		Vector3[] directions = new Vector3[4];
		// Children sit one unit above the centre, offset diagonally by the height. A height of 1
		// gives (1, 1, -1).
		directions[0] = new Vector3(length, 1, -length);
		directions[1] = new Vector3(-length, 1 , length);
		directions[2] = new Vector3(length, 1 , length);
		directions[3] = new Vector3(-length, 1 , -length);
	 	
		// a random colour shared by the new cubes
		Color newColour = new Color(Random.value, Random.value, Random.value,1) ;
		
		//a loop to assign all the settings for each new cube
		for(int i = 0; i < 4; i++)
		{
			//create new cube
			GameObject gameObj = GameObject.CreatePrimitive(PrimitiveType.Cube);
			// give it a tag belonging to cube tag group
			gameObj.tag = "cube";
			
			//change it to a random colour
			gameObj.renderer.material.color = newColour;
			
			//resize it to be smaller...
			gameObj.transform.localScale = scale*0.5f;
			
			//place them around the centre of the old cube
			gameObj.transform.localPosition = centre + directions[i];
			
			// a random explosionForce applied
			float explosionForce = Random.Range(100.0f,1000.0f);
	        
			// a random explosionRadius applied
			float explosionRadius = Random.Range(100.0f,300.0f);
			
			// tell it to become a rigidbody and collide with our stuff
			gameObj.AddComponent<Rigidbody>();
	        
			//assign the force to the cubes
			gameObj.rigidbody.AddExplosionForce(explosionForce, position, explosionRadius);
			
			// matching the physical material of itself with the game
			gameObj.rigidbody.SetDensity(gameObj.transform.localScale.x);
			
			// for each cube, assign a script to it 
			gameObj.AddComponent("ExplodingCubes");
		}
		
		// destroy itself after current actions have completed	
		Destroy(gameObject);
	}
}
