/*
 * Scrolls the main texture offset of the shared material over time, so every object using that
 * material scrolls together.
 */
using UnityEngine;

/* UVScroller
 * 
 * Script to scroll the material texture's positioning
 */

[System.Serializable]
public class UVScroller : MonoBehaviour 
{
	public Vector2 scrollDirection;

	public virtual void Start() {
		
	}
	
	public virtual void Update () {
		// The remainder keeps the offset within one texture repeat: a speed of 0.5 at 3.4 seconds
		// gives 1.7 % 1 = 0.7.
		float textureOffset = scrollDirection.x * Time.time % 1;
		Vector2 mainTextureOffset;
		
		mainTextureOffset = renderer.sharedMaterial.mainTextureOffset;
		mainTextureOffset.x = textureOffset;
		renderer.sharedMaterial.mainTextureOffset = mainTextureOffset;
		
		textureOffset = scrollDirection.y * Time.time % 1;
		mainTextureOffset = renderer.sharedMaterial.mainTextureOffset;
		mainTextureOffset.y = textureOffset;
		renderer.sharedMaterial.mainTextureOffset = mainTextureOffset;
	}
	
}
