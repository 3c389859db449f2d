using Prime31.ZestKit;

/// <summary>
/// Tweens the end angle of a circle mesh, so the arc sweeps open or closed.
/// </summary>
public class CircleAngleTweenTarget : ITweenTarget<float> {
	
	private BuildCircleMesh circle;
	
	public CircleAngleTweenTarget (BuildCircleMesh circle) {
		this.circle = circle;
	}
	
	public void setTweenedValue (float value) {
		circle.endAngle = value;
	}
	
	public float getTweenedValue () {
		return circle.endAngle;
	}
	
}
