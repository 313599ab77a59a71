/*
 * Scrolls the material's main texture horizontally by scrollSpeed per second of elapsed game time.
 */
using UnityEngine;

[System.Serializable]
public class ScrollAsteroids : MonoBehaviour {

	public float scrollSpeed;

	public virtual void FixedUpdate () {
		
		//applying color scroll rendering
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
	}
}
