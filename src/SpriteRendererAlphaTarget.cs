using UnityEngine;
using Prime31.ZestKit;

/// <summary>
/// Tweens the alpha of a sprite's colour, leaving its red, green and blue as they are.
/// </summary>
public class SpriteRendererAlphaTarget : ITweenTarget<float> {
	
	private SpriteRenderer renderer;
	
	public SpriteRendererAlphaTarget (SpriteRenderer renderer) {
		this.renderer = renderer;
	}
	
	public void setTweenedValue (float value) {
		Color color = renderer.color;
		color.a = value;
		renderer.color = color;
	}
	
	public float getTweenedValue () {
		return renderer.color.a;
	}
	
}
