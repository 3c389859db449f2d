using UnityEngine;

public class SinusWiggle : MonoBehaviour {

	public float multiplier = 5;
	public float timeFactor = 0.5f;
	
	public bool animate = false;
	
	// Update is called once per frame
	void Update () {
		if (animate) {
			// Yaw swings between -multiplier and +multiplier degrees, one cycle every
			// 2π/timeFactor seconds.
			transform.eulerAngles = new Vector3(0, Mathf.Sin(Time.time*timeFactor)*multiplier, 0);
		}
	}
}
