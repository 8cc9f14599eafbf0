/*
 * Raises a GUI text each frame while fading its material alpha from one, then destroys the game
 * object once alpha reaches zero.
 */
using UnityEngine;

[System.Serializable]
public partial class TextController : MonoBehaviour
{
	public Color color;
	public float scroll;
	public float duration;
	private float alpha;

	public TextController ()
	{
		color = new Color(0.8f, 0.8f, 0.0f, 1.0f);
		scroll = 0.05f;
		duration = 1.5f;
	}

	public virtual void Start ()
	{
		guiText.material.color = color;
		alpha = 1;
	}

	public virtual void Update ()
	{
		if (alpha > 0) {		
			Vector3 _pos = transform.position;
			_pos.y = (transform.position.y + scroll * Time.deltaTime);
			transform.position = _pos;
			// With the default duration of 1.5, alpha reaches zero after about 1.5 seconds.
			alpha -= Time.deltaTime / duration;
			Color _color = guiText.material.color;
			_color.a = alpha;
			guiText.material.color = _color;
		}
		else
			Destroy(gameObject);
	}
}
