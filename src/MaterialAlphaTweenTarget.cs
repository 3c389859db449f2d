using UnityEngine;
using Prime31.ZestKit;

/// <summary>
/// Tweens the "_Alpha" float of a material, the property the circle and needle shaders fade by.
/// </summary>
public class MaterialAlphaTweenTarget : ITweenTarget<float> {
	
	private Material material;
	
	public MaterialAlphaTweenTarget (Material material) {
		this.material = material;
	}
	
	public void setTweenedValue (float value) {
		material.SetFloat("_Alpha", value);
	}
	
	public float getTweenedValue () {
		return material.GetFloat("_Alpha");
	}
	
}
