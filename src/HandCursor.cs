using UnityEngine;

/// <summary>
/// Shows the hand cursor while the pointer is over this object. GoCircleAnim keeps it enabled
/// only while a click would start a test; disabling it puts the default cursor back.
/// </summary>
public class HandCursor : MonoBehaviour {
	
	public Texture2D HandTexture;
	
	private bool hovered = false;
	
	void OnMouseEnter () {
		hovered = true;
		if (enabled) {
			Cursor.SetCursor(HandTexture, Vector2.zero, CursorMode.Auto);
		}
	}
	
	void OnMouseExit () {
		hovered = false;
		Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
	}
	
	void OnDisable () {
		if (hovered) {
			Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
		}
	}
}
