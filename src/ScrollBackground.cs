/*
 * Offsets the material's texture equally on both axes by elapsed time times scrollSpeed, so it
 * scrolls diagonally.
 */
using UnityEngine;

[System.Serializable]
public class ScrollBackground : MonoBehaviour {

	public float scrollSpeed;

	public void FixedUpdate () {
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset,  offset);
	}
}
