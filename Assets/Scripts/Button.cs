using UnityEngine;

public class Button : MonoBehaviour
{
	// defaultColour
	public Color defaultColour;
        
    // selectedColour
	public Color selectedColour;
	
	// Store us the material for easy modifying
	private Material mat;
        
    // Our hello gameObject
    public GameObject hello;
        
    // Initialise the material
	void Start()
	{
		// Accessing material gives this renderer its own copy, so colour changes affect only this
		// button.
		mat = renderer.material;
	}
        
	// Here, I'm using the new neat OnTouchDown function, this is fired when a touch starts
	void OnTouchDown()
	{
		mat.color = selectedColour;
        
		print("touchdown");
		// The menu opens as soon as a touch starts, not on release.
		Application.LoadLevel("menu");
	}
	
	// Here, I'm using the new neat OnTouchUp function, this gets fired when a touch is removed from the screen
	void OnTouchUp()
	{
		mat.color = defaultColour;
	}
	
	// Here, I'm using the new neat OnTouchStay, this is fired whilst a touch remains down
	void OnTouchStay()
	{
		// Reapplied while the touch stays down.
		mat.color = selectedColour;
	}
	
	// Here, I'm using the new neat OnTouchExit function. This is fired when we move our finger off the gameObject
	void OnTouchExit()
	{
		mat.color = defaultColour;
	}
}
