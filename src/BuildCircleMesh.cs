using UnityEngine;

/// <summary>
/// A ring segment from startAngle to endAngle, in degrees clockwise from the top, between
/// innerRadius and radius. Update rebuilds the mesh whenever one of them changes, so tweening an
/// angle redraws the arc.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class BuildCircleMesh : MonoBehaviour {
	
	//	VARIABLES
	public int elements = 64;
	public float radius = 50;
	public float innerRadius = 40;
	public float startAngle = 0;
	public float endAngle = 360;
	
	public Mesh mesh;	//	MESH REFERENCE
	
	private float savedStartAngle;
	private float savedEndAngle;
	private float savedRadius;
	private float savedInnerRadius;
	
	void Awake () {
		RecalculateMesh();
	}
	
	void RecalculateMesh () {
		savedStartAngle = startAngle;
		savedEndAngle = endAngle;
		savedRadius = radius;
		savedInnerRadius = innerRadius;
		
		if (!mesh) {
			MeshFilter ff = GetComponent<MeshFilter>();
			if (!ff) {
				ff = gameObject.AddComponent<MeshFilter>();
			}
			mesh = new Mesh();
			mesh.name = "Circle Mesh for " + gameObject.name;
			ff.sharedMesh = mesh;
		}
		
		// One step per 1/elements of a full turn that the arc covers, and at least one.
		float sweep = endAngle - startAngle;
		int steps = Mathf.Max(1, (int)(elements * (sweep < 0 ? -sweep : sweep) / 360f));
		Vector3[] vertices = new Vector3[(steps + 1) * 2];
		int[] triangles = new int[steps * 6];
		for (int i = 0; i <= steps; i++) {
			// Each step puts an inner and an outer vertex on the same ray.
			Quaternion q = Quaternion.AngleAxis(startAngle + sweep * i / steps, -Vector3.forward);
			vertices[i * 2] = q * new Vector3(0, innerRadius, 0);
			vertices[i * 2 + 1] = q * new Vector3(0, radius, 0);
			if (i < steps) {
				// Two triangles close the quad between this ray and the next.
				triangles[i * 6] = i * 2;
				triangles[i * 6 + 1] = i * 2 + 1;
				triangles[i * 6 + 2] = i * 2 + 3;
				triangles[i * 6 + 3] = i * 2;
				triangles[i * 6 + 4] = i * 2 + 3;
				triangles[i * 6 + 5] = i * 2 + 2;
			}
		}
		
		mesh.Clear();
		mesh.vertices = vertices;
		mesh.triangles = triangles;
	}
	
	void Update () {
		if (startAngle != savedStartAngle || endAngle != savedEndAngle || radius != savedRadius || innerRadius != savedInnerRadius) {
			RecalculateMesh();
		}
	}
}
