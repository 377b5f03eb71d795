using UnityEngine;

[System.Serializable]
public class ScaleBasedOnValueUI : MonoBehaviour {
	public float MaxValue = 1; //The value associated with when the bar is at max
	public float MinValue;
	public float MaxScale = 1; //The max scale the bar can be
	public Renderer renderObject;
	public bool Normalise;
	
	public float targetValue = 1;
	
	public bool scaleUVs = true;
	
	public bool LimitToMax; //If the value may not max out more than 100%
	
	public float BlinkLowerThan;
	public float BlinkFrequency = 1;
	
	private float currentValue = 1;
	
	/// <summary>
	/// Copying the target here lets the bar appear at its value straight away.
	/// </summary>
	public void Awake () {
		currentValue = targetValue;
	}
	
	public void OnSetValue (float val) {
		//Renormalise val
		val -= MinValue;
		
		// The offset value is scaled by the range. Min 10, Max 50 and val 35 give 0.625.
		// MaxValue must not equal MinValue.
		float mapped = val / ( MaxValue - MinValue );
		
		if (mapped > 1) {
			mapped = 1;
		}
		
		if (mapped < 0.00001f) {
			mapped = 0.00001f;
		}
		
		if (Normalise) {
		targetValue = mapped;
		} else {
		targetValue = val;
		}
		
		val += MinValue;
	}
	
	public void Update () {
		
		var FREQUENCY = 5.0f; //Convergence (removed need to smooth)
		
		float lerpValue;
		
		// A deltaTime of 0.05 gives 0.75, closing a quarter of the gap. Frames over 0.2 s push
		// this below zero.
		lerpValue = 1.0f -(Time.deltaTime * FREQUENCY);
		
		currentValue = (currentValue * lerpValue) + (targetValue * (1.0f - lerpValue));
		
		if (LimitToMax && (currentValue > MaxValue)) {
			currentValue = MaxValue;
		}
		
		// At BlinkFrequency 2 the bar is hidden for half of every second.
		if ((currentValue < BlinkLowerThan) && (Time.time * BlinkFrequency % 2 < 1)) {
		//Blink - set scale to small
		Vector3 scale;
		scale = gameObject.transform.localScale;
		scale.x = 0.00001f;
		gameObject.transform.localScale = scale;
		} else {
		//Do the scale on the x axis
		float scalevalue;
		scalevalue = currentValue * MaxScale;
		
		Vector3 newscale;
		newscale = gameObject.transform.localScale;
		newscale.x = scalevalue;
		gameObject.transform.localScale = newscale;
		}
		
		if (scaleUVs) {
		//Do the scale UV on the x axis
		float scaleuvvalue;
		scaleuvvalue = currentValue * MaxScale;
		
		Vector2 newscaleuv = renderObject.material.mainTextureScale;
		newscaleuv.x = scaleuvvalue;
		renderObject.material.mainTextureScale = newscaleuv; 
		}
	}
}
