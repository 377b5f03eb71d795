using UnityEngine;

/**
 * Makes a shadow projection object from ShadowPrefab at start and keeps it at this object's position,
 * tilted to a fixed angle and turned to follow this object's yaw.
 */
[System.Serializable]
public class DropShadow : MonoBehaviour {
	
	public GameObject ShadowPrefab;
	
	private GameObject ShadowInstance;
	
	public Vector3 floorNormal;
	
	// Use this for initialization
	public void Start () {
		ShadowInstance = (GameObject)Instantiate(ShadowPrefab);
	}
	
	// Update is called once per frame
	public void LateUpdate () {
		// LateUpdate runs after movement, so the shadow matches this frame's position.
		if (ShadowInstance) {
			ShadowInstance.transform.position = transform.position;
			ShadowInstance.transform.rotation = Quaternion.identity;
			
			// Order matters because each Rotate is local: tilt first, then turn, then spin by the
			// negative yaw.
			ShadowInstance.transform.Rotate(Vector3.right, 80);
			ShadowInstance.transform.Rotate(Vector3.up, 30);
			ShadowInstance.transform.Rotate(new Vector3( 0, 0, -transform.rotation.eulerAngles.y) );
		}
	}
}
