/*
 * Adds alpha fades to a TextMeshPro object. Each shortcut fades from the current alpha to a fixed
 * target, and Fade builds a ZestKit FloatTween that writes the "alpha" property by name.
 */
using UnityEngine;
using TMPro;
using Prime31.ZestKit;

public static class TextMeshProExtension {
	
	public static ITween<float> FadeOutHalf (this TextMeshPro textMeshPro, float duration) {
		return textMeshPro.Fade(textMeshPro.alpha, 0.5f, duration);
	}
	
	public static ITween<float> FadeInHalf (this TextMeshPro textMeshPro, float duration) {
		return textMeshPro.Fade(textMeshPro.alpha, 0.5f, duration);
	}
	
	public static ITween<float> FadeOut (this TextMeshPro textMeshPro, float duration) {
		return textMeshPro.Fade(textMeshPro.alpha, 0f, duration);
	}
	
	public static ITween<float> FadeIn (this TextMeshPro textMeshPro, float duration) {
		return textMeshPro.Fade(textMeshPro.alpha, 1f, duration);
	}
	
	public static ITween<float> Fade (this TextMeshPro textMeshPro, float from, float to, float duration) {
		// As in the sprite version, the tween is returned without being started.
		return new FloatTween(new PropertyTarget<float>(textMeshPro, "alpha"), from, to, duration).setFrom(from);
	}
	
}
