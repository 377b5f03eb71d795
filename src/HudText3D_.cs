/*
 * Sets the text of the sibling exSpriteFont from a string or an integer, optionally through a
 * numeric format pattern.
 */
using UnityEngine;


[System.Serializable]
public class HudText3D_ : MonoBehaviour {

	public float currentValue;
	public float targetValue;
	public float smooth;

	public bool format;
	public string formatToUse;

	public HudText3D_() {
		formatToUse = "000000";
	}

	public void OnSetString ( string text  ){
		if (format) {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text = string.Format("{0:" + formatToUse + "}", text);
		} else {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text = text;
		}
		
		
	}

	/// <summary>
	/// Stores the value in targetValue as well as showing it.
	/// </summary>
	public void OnSetValue ( int value   ){

		targetValue = value;
		
		// With the default pattern 000000, a value of 42 shows as 000042, and numbers longer than
		// six digits print in full.
		if (format) {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text =value.ToString(formatToUse);
		} else {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text = value.ToString();
		}
		
		
	}

	public void LateUpdate () {
	}
	
}
