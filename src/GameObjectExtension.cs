using UnityEngine;
using TMPro;
using Prime31.ZestKit;

public static class GameObjectExtension {
	
	public static ITween<float> FadeIn (this GameObject gameObject, float duration) {
		return gameObject.Fade(1f, duration);
	}
	
	public static ITween<float> FadeOut (this GameObject gameObject, float duration) {
		return gameObject.Fade(0f, duration);
	}
	
	/// <summary>
	/// Fades every sprite, text and "_Alpha" material under the object together, each from its
	/// current alpha. The party is returned unstarted.
	/// </summary>
	private static ITween<float> Fade (this GameObject gameObject, float to, float duration) {
		TweenParty party = new TweenParty(duration);
		foreach (SpriteRenderer renderer in gameObject.GetComponentsInChildren<SpriteRenderer>()) {
			party.addTween(renderer.Fade(renderer.color.a, to, duration));
		}
		foreach (TextMeshPro text in gameObject.GetComponentsInChildren<TextMeshPro>()) {
			party.addTween(text.Fade(text.alpha, to, duration));
		}
		foreach (MeshRenderer renderer in gameObject.GetComponentsInChildren<MeshRenderer>()) {
			if (renderer.sharedMaterial != null) {
				MaterialAlphaTweenTarget target = new MaterialAlphaTweenTarget(renderer.sharedMaterial);
				party.addTween(new FloatTween(target, target.getTweenedValue(), to, duration).setFrom(target.getTweenedValue()));
			}
		}
		return party;
	}
	
	/// <summary>
	/// Moves by delta from where the object is now, in local space; returned unstarted.
	/// </summary>
	public static ITween<Vector3> MoveDown (this GameObject gameObject, float delta, float duration) {
		Vector3 pos = gameObject.transform.localPosition;
		return gameObject.transform.ZKlocalPositionTo(new Vector3(pos.x, pos.y - delta, pos.z), duration);
	}
	
	public static ITween<Vector3> MoveUp (this GameObject gameObject, float delta, float duration) {
		return gameObject.MoveDown(-delta, duration);
	}
	
}
