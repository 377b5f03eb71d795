using UnityEngine;
using System.Collections;

[System.Serializable]
public class PositionOnWaypoint : MonoBehaviour {

	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds(0.1f);

		GameObject go;
		
		// After 0.1 s an object named "Waypoint 0" must exist, or Find returns null.
		go = GameObject.Find("Waypoint 0");
		transform.position = go.transform.position + new Vector3(0, 5f, 0);
	}

	// Update is called once per frame
	public void Update () {

	}
}
