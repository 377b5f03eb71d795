/*
 * Spins the object at constant per-axis rates, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour {

	public float rotatex;
	public float rotatey;
	public float rotatez;
	public bool localSpace;
	
	// Update is called once per frame
	public void Update () {

	// Rate 1 is 30 degrees per second; localSpace turns about the object's own axes.
	if (localSpace)
	transform.Rotate(new Vector3(rotatex,rotatey,rotatez) * Time.deltaTime* 30, Space.Self);
	else
	transform.Rotate(new Vector3(rotatex,rotatey,rotatez) * Time.deltaTime* 30, Space.World);
	}
}
