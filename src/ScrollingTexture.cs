/*
 * Scrolls the shared material's main texture with elapsed time, so every object using that
 * material moves together.
 */
using UnityEngine;

[System.Serializable]
public class ScrollingTexture : MonoBehaviour {
	public float xSpeed = 0.5f;
	public float ySpeed = 0.5f;

	public void Update () {
		float offset1 = Time.time * xSpeed;
		float offset2 = Time.time * ySpeed;
		// Queue 3000 is Unity's transparent queue, drawn after opaque geometry.
		renderer.sharedMaterial.renderQueue = 3000;
		renderer.sharedMaterial.SetTextureOffset ("_MainTex", new Vector2(offset1,offset2));
	}
}
