using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component does nothing at run time.
/// </summary>
[System.Serializable]
public class WatchFromDistance : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}

	// Update is called once per frame
	public void Update () {
	
	}
}
