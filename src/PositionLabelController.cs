/*
 * Shows a sprite on the attached SpriteRenderer, assigning it only when it differs from the
 * current one.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class PositionLabelController : MonoBehaviour {

	private SpriteRenderer sr;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer> ();
	}

	public void setNewSprite (Sprite s)
	{
		if (sr.sprite != s) {
			sr.sprite = s;
		}
	}
	
}
