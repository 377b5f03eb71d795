using UnityEngine;

/// <summary>
/// Runs in edit mode too, so every array, parentCam and borderQuad must be set outside play as
/// well.
/// </summary>
[System.Serializable]
[ExecuteInEditMode]
public class CameraRealCoords : MonoBehaviour {
 
	//Use to steal target parent camera settings and compensate for aspect ratio when not fullscreen

	public Vector3[] Positions;
	public float[] Widths;
	public float[] Heights;
	public Camera parentCam;
	public GameObject borderQuad;
	public float borderSize = 1.5f;
	public Vector3 TargetPos;
 	public float TargetWidth;
 	public float TargetHeight;
 	
 	private int currentConfig;
	
	private Vector3 Position;
	
	private float height;
	private float width;
	
	//Targets
	private Vector3 targetPosition;
	
	private float targetHeight;
	private float targetWidth;

 
	public void Start () {
	}
	
	
	public void SetConfig(int i) {
		currentConfig = i;
	}
 
	public void Update () {
	//Lerp towards target
	targetPosition = Positions[currentConfig];
	// currentConfig must be a valid index into Positions, Widths and Heights alike.
	targetWidth = Widths[currentConfig];
	targetHeight = Heights[currentConfig];
	
	
	// Closes 10% of the remaining gap each frame, so the speed follows the frame rate.
	width = width * 0.9f + targetWidth * 0.1f;
	height = height * 0.9f + targetHeight * 0.1f;
	Position = Position * 0.9f + targetPosition * 0.1f;
	
	
	var newPosition = Position;
	var newWidth = width;
	var newHeight = height;
	
	//Actually convert
		newPosition.x = newPosition.x / parentCam.aspect;
		// Centred coords to viewport 0..1. At aspect 2, x 0.4 becomes 0.2 and then 0.7.
		newPosition.y = newPosition.y + 0.5f;
		newPosition.x = newPosition.x + 0.5f;

		// Only width is divided by aspect. Width 0.5 at aspect 2 gives 0.25.
		newWidth = width / parentCam.aspect;
		camera.rect = new Rect(newPosition.x - newWidth/2, newPosition.y - newHeight/2, newWidth, newHeight);
		
		//Adjustto sqaure and update quad (for dynamic camera positioning)

		newWidth = width;
		newPosition.y = newPosition.y - 0.5f;
		newPosition.x = newPosition.x - 0.5f;
		//Widen
		newPosition.x = newPosition.x * parentCam.aspect * 2;
		
		//So far so good, but we didnt compensate for the fact that we have shifted horizontally after widening! Add shift after widening of half account
		newPosition.y = newPosition.y + Position.y;
		
		Vector3 quadPosition = borderQuad.transform.position;
		quadPosition.x = parentCam.transform.position.x + newPosition.x * parentCam.orthographicSize;
		borderQuad.transform.position = quadPosition;
		
		quadPosition = borderQuad.transform.position;
		quadPosition.y = parentCam.transform.position.y + newPosition.y * parentCam.orthographicSize ;
		borderQuad.transform.position = quadPosition;
		
		// Width 0.5 at orthographicSize 5 spans 5 world units, plus borderSize.
		Vector3 quadScale = borderQuad.transform.localScale;
		quadScale.x = newWidth * parentCam.orthographicSize * 2 + borderSize;
		borderQuad.transform.localScale = quadScale;
		
		quadScale = borderQuad.transform.localScale;
		quadScale.y = newHeight * parentCam.orthographicSize * 2 + borderSize;
		borderQuad.transform.localScale = quadScale;
	}
	
}
