/*
 * Turns the object steadily by its per-axis rates, each frame scaled by elapsed time.
 */
using UnityEngine;

[System.Serializable]
public class Rotate1 : MonoBehaviour {

	public float rotatex;
	public float rotatey;
	public float rotatez;
	public bool localSpace;
	
	// Update is called once per frame
	public void Update () {
		// One rate unit gives 30 degrees per second; with localSpace off, world axes are used.
		if (localSpace)
		transform.Rotate(new Vector3(rotatex,rotatey,rotatez) * Time.deltaTime* 30, Space.Self);
		else
		transform.Rotate(new Vector3(rotatex,rotatey,rotatez) * Time.deltaTime* 30, Space.World);
	}
	
}
