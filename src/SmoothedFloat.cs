using Prime31.ZestKit;

/// <summary>
/// A float that follows the last value set by tweening to it over duration seconds, so a jumpy
/// reading moves smoothly. A new value starts a new tween from wherever value is at that moment.
/// </summary>
public class SmoothedFloat : ITweenTarget<float> {
	
	public float value;
	public EaseType easeType = EaseType.Linear;
	
	private float duration;
	private float toValue;
	private ITween<float> tween;
	
	public SmoothedFloat (float value, float duration) {
		this.value = value;
		this.toValue = value;
		this.duration = duration;
	}
	
	public void setToValue (float to) {
		if (to == toValue) {
			return;
		}
		toValue = to;
		if (tween != null) {
			tween.stop();
		}
		tween = new FloatTween(this, value, to, duration).setEaseType(easeType);
		tween.start();
	}
	
	/// <summary>
	/// Jumps to from, then smooths towards to.
	/// </summary>
	public void resetFromAndToValues (float from, float to) {
		if (tween != null) {
			tween.stop();
		}
		value = from;
		toValue = from;
		setToValue(to);
	}
	
	public void setTweenedValue (float value) {
		this.value = value;
	}
	
	public float getTweenedValue () {
		return value;
	}
	
}
