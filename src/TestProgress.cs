/*
 * Animates a BuildCircleMesh's start angle, end angle or both, advancing 30 per second and
 * wrapping to 0 past 380.
 */
using UnityEngine;

public class TestProgress : MonoBehaviour {
	
	public BuildCircleMesh circle;
	
	float prog = 0;
	
	public bool startAngleInsteadOfEndAngle;
	public bool bothAngles;
	
	// Update is called once per frame
	void Update () {
		prog += Time.deltaTime*30;
		if (prog > 380) {
			prog = 0;
		}
		if (startAngleInsteadOfEndAngle) {
			circle.startAngle = prog;
		} else if (bothAngles) {
			float mirroredProg = prog;
			// Mirroring keeps start at or below 180; prog 270 gives start 90, end 270.
			if (mirroredProg > 180) {
				mirroredProg = 360 - prog;
			}
			circle.startAngle = mirroredProg;
			circle.endAngle = 360 - mirroredProg;
		} else {
			circle.endAngle = prog;
		}
	}
}
