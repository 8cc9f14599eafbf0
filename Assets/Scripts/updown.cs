/*
 * Declares an empty serializable component with only a no-argument constructor.
 */
using UnityEngine;

[System.Serializable]
public class updown : MonoBehaviour
{
	public updown ()
	{
	}
}
