/*
 * Writes a string or integer onto the exSpriteFont on the same object, with optional custom
 * numeric formatting.
 */
using UnityEngine;


[System.Serializable]
public class LivesCounter : MonoBehaviour {

	 public float currentValue;
	public float targetValue;
	public float smooth;

	public bool format;
	public string formatToUse;

	public LivesCounter() {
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
	/// Also keeps the value in targetValue.
	/// </summary>
	public void OnSetValue ( int value   ){
		targetValue = value;
		
		// The default six-zero pattern pads, so 3 lives show as 000003, while 1234567 keeps all
		// seven digits.
		if (format) {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text =value.ToString(formatToUse);
		} else {
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text = value.ToString();
		}
	}

	public void LateUpdate () {
	}

}
