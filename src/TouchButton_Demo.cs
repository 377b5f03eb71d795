using UnityEngine;

/**
 * TouchButton_Demo
 *
 * Demonstration script for GUITexture's that simulates mouse hover
 * by scaling the texture while the pointer is over it.
 */

[System.Serializable]
public class TouchButton_Demo : MonoBehaviour
{
	public float scale;
	public GUITexture gui;
	
	public virtual void Start()
	{
	  if(!gui)
	     gui = guiTexture;
	}
	
	public virtual void Update()
	{
		// Away from the pointer the scale drops to zero, not one; z stays zero either way.
		if (gui.HitTest(Input.mousePosition))
			gui.gameObject.transform.localScale = new Vector3(scale, scale, 0);
		else
			gui.gameObject.transform.localScale = new Vector3(0, 0, 0);
	}
}
