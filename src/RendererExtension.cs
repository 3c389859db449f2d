/*
 * Adds alpha fades to a SpriteRenderer. The three shortcuts start from the current alpha and end
 * at 0, 1 or 0.5, and all of them build a ZestKit FloatTween through Fade.
 */
using UnityEngine;
using Prime31.ZestKit;

public static class RendererExtension {
	
	public static ITween<float> FadeOut (this SpriteRenderer renderer, float duration) {
        return renderer.Fade(renderer.color.a, 0, duration);
	}
	
	public static ITween<float> FadeIn (this SpriteRenderer renderer, float duration) {
		return renderer.Fade(renderer.color.a, 1, duration);
	}
	
	public static ITween<float> FadeInHalf (this SpriteRenderer renderer, float duration) {
		return renderer.Fade(renderer.color.a, 0.5f, duration);
	}
	
	public static ITween<float> Fade (this SpriteRenderer renderer, float from, float to, float duration) {
		// The tween is returned without being started, so callers must call start().
		return new FloatTween(new SpriteRendererAlphaTarget(renderer), from, to, duration).setFrom(from);
	}
	
}
