/*
 * Publishes the inspector-assigned prefabs through static fields on Awake, so the static Pause can
 * spawn a pause object.
 */
using UnityEngine;

[System.Serializable]
public class DialogueSystem : MonoBehaviour {

	public GameObject PauseObject;
	public GameObject DialogObject;

	private GameObject pause;
	private GameObject confirm;

	[System.NonSerialized]
	public static GameObject _PauseObject;
	[System.NonSerialized]
	public static GameObject _DialogObject;

	public void Awake() {
		_PauseObject = PauseObject;
		_DialogObject = DialogObject;
	}

	/// <summary>
	/// Needs some instance's Awake to have run first.
	/// </summary>
	public static void Pause() {
		Instantiate(_PauseObject);
	}

}
