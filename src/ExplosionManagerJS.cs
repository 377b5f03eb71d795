/*
 * Lets static callers spawn a randomly chosen explosion prefab at a world position, unrotated.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionManagerJS : MonoBehaviour {

	[System.NonSerialized]
	static public ExplosionManagerJS instance;
	
	public GameObject[] ExplosionPrefabs;
	
	public void Awake () {
		instance = this;
	}

	static public GameObject ExplodeAt(Vector3 position) {
	// The integer Random.Range excludes its maximum, so indices run from 0 to Length-1.
	return (GameObject)Instantiate( instance.ExplosionPrefabs[Random.Range(0, instance.ExplosionPrefabs.Length)] , position, Quaternion.identity);
	}

}
