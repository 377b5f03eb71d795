using UnityEngine;

[System.Serializable]
public class ScaleBasedOnValue : MonoBehaviour {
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
	/// Starting at the target means the bar shows its value on load without animating in.
	/// </summary>
	public void Awake () {
		currentValue = targetValue;
	}
	
	public void OnSetValue (float val) {
		//Renormalise val
		val -= MinValue;
		
		// The offset value is divided by the range, so MaxValue must differ from MinValue. With
		// Min 10, Max 50 and val 30 it gives 0.5.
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
		
		// At deltaTime 0.02 this is 0.9, a 10% step toward the target. The step holds only below
		// 0.2 s.
		lerpValue = 1.0f -(Time.deltaTime * FREQUENCY);
		
		currentValue = (currentValue * lerpValue) + (targetValue * (1.0f - lerpValue));
		
		if (LimitToMax && (currentValue > MaxValue)) {
			currentValue = MaxValue;
		}
		
		// With BlinkFrequency 1 the bar hides for the first second of every two.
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
