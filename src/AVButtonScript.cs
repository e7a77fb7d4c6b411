/*
 * Turns Unity's OnMouseUp message into a virtual MouseUp for buttons to override.
 */
using UnityEngine;

public class AVButtonScript : MonoBehaviour 
{
	void OnMouseUp() 
	{
		MouseUp();
	}

	public virtual void MouseUp() 
	{
	}
}
