/*
 * Keeps static clock values taken from real time since startup, so they ignore Time.timeScale.
 * Awake points the static timer at the newest instance and sets both baselines. Update and
 * FixedUpdate each record the real gap since their own previous call, and GetTimeString and
 * WaitForRealSeconds offer formatting and a real-time wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer : MonoBehaviour {

	[System.NonSerialized]
	static public float deltaTime;
	[System.NonSerialized]
	static public float fixedDelta;
	[System.NonSerialized]
	static public float time;
	[System.NonSerialized]
	static public float manualDeltaTime;
	[System.NonSerialized]
	static public Timer timer;

	private float lastUpdate;
	private float lastFixedUpdate;

	public IEnumerator WaitForRealSeconds(float wait) {
		var startTime = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < startTime + wait) {
			// Yields once per frame until the real-time deadline passes.
			yield return 0;
		}
	}

	/// <summary>
	/// For example, 125.678 gives "02:05.67". The modulo on minutes drops whole hours.
	/// </summary>
	static public string GetTimeString(float time) {
		// Times above 580000 or below 0.1, including zero and negatives, show the dash
		// placeholder.
		if (time > 580000  ||  time < 0.1f) {
			return "--:--.--";
		}

		int centiseconds = (int)((time*100)%100);
		int seconds = (int)(time%60);
		int minutes = (int)((time/60)%60);
		
		return string.Format( "{0:00}:{1:00}.{2:00}", minutes, seconds, centiseconds );
	}
	
	public void Awake () {
		timer = this;
		lastUpdate = Time.realtimeSinceStartup;
		lastFixedUpdate = Time.realtimeSinceStartup;
	}
	
	public void FixedUpdate () {
		fixedDelta = Time.realtimeSinceStartup - lastFixedUpdate;
		lastFixedUpdate = Time.realtimeSinceStartup;
	}
	
	public void Update () {
		// Real time keeps these values moving even when timeScale is 0.
		time = Time.realtimeSinceStartup;
		deltaTime = Time.realtimeSinceStartup - lastUpdate;
		lastUpdate = Time.realtimeSinceStartup;
	}
}
