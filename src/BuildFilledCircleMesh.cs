using UnityEngine;

/// <summary>
/// Update also runs in the editor, so changing radius or elements in the Inspector rebuilds the
/// mesh there too.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(MeshRenderer))]
public class BuildFilledCircleMesh : MonoBehaviour {
	
	//	VARIABLES
	public int elements = 16;
	public float radius = 50;
	
	Vector3[] allVertices = new Vector3[0];
	Vector2[] allUVs = new Vector2[0];
	int[] allTriangles = new int[0];
	Vector3[] allNormals = new Vector3[0];
	
	/// <summary>
	/// Update rebuilds whenever radius or elements differ from these saved values.
	/// </summary>
	private int savedElements;
	private float savedRadius;

	public Vector2 uv1 = new Vector2(0,0);
	public Vector2 uv2 = new Vector2(0,1);
	
	public bool createNewMeshInAwake = true;
	public bool generateNormals = true;
	
	public Mesh mesh;	//	MESH REFERENCE
	
	bool busy = false;
	
	void Awake () {		//	AWAKE (INSTEAD OF START) BECAUSE WE NEED TO CREATE THE MESH BEFORE ANYTHING (EG. BEFORE OTHER SCRIPTS WANT TO CHANGE (CLEAR) THE MESH
		if (createNewMeshInAwake) {
			MeshFilter ff = transform.GetComponent<MeshFilter>();
			if (ff) {
				// Dropping the shared mesh makes RecalculateMesh build a new Mesh instead of
				// editing one this object may share with copies of it.
				ff.sharedMesh = null;
			}
			mesh = null;
			RecalculateMesh();
		}
	}
	
	void RecalculateMesh () {
		if (busy) {
			return;
		}
		busy = true;
		
		savedRadius = radius;
		savedElements = elements;
		
		// A fan needs at least three rim points to enclose an area.
		if (elements <= 2) {
			Debug.LogWarning("Number of elements can't be < 3", gameObject);
			elements = 3;
		}
		
		
		//	CACHED MESH INFO
		allVertices = new Vector3[elements+1];
		allUVs = new Vector2[elements+1];
		allTriangles = new int[elements*6];
		
		if (generateNormals) {
			allNormals = new Vector3[elements+1];
		}
		
		//	ADD COMPONENTS IF THEY DON'T EXIST
		if(!gameObject.GetComponent("MeshFilter")) {
			gameObject.AddComponent<MeshFilter>();
		}
		if(!gameObject.GetComponent("MeshRenderer")) {
			gameObject.AddComponent<MeshRenderer>();
		}
		
		//	FIND MESH
		if (!mesh) {
			mesh = GetComponent<MeshFilter>().sharedMesh;
		}
		
		//	CREATE NEW MESH ONLY IF NEEDED
		if (!mesh) {
			mesh = new Mesh();
			mesh.name = "Filled Circle Mesh for " + gameObject.name;
			
			GetComponent<MeshFilter>().sharedMesh = mesh;
		}
		
		//	CLEAR MESH
		mesh.Clear();
		
		//	VERTICES
		allVertices[0] = Vector3.zero;			//	FIRST VERTEX, RIGHT AT OUR ZERO POINT
		if (generateNormals) {
			allNormals[0] = Vector3.forward;
		}
		allUVs[0] = uv1;
		// For example, 16 elements gives 22.5 degrees per segment.
		float segment = (360f/elements);		//	CALC ENCLOSED ANGLE FOR EACH SEGMENT
		// draw a line, rotate it n times, where n = segment points (ie. optimized for your divisions)
		float angle = 0;
		Quaternion q = Quaternion.identity;
		for(int i = 1; i <= elements; i+=1) {
			// With 4 elements and radius 50, rim points land at (0,50), (50,0), (0,-50), (-50,0).
			q = Quaternion.AngleAxis(angle, -Vector3.forward);
			allVertices[i] = q*(new Vector3(0,radius,0));
			if (generateNormals) {
				allNormals[i] = Vector3.forward;
			}
			allUVs[i] = uv2;
			
			allTriangles[(i - 1) * 3] = 0;
			allTriangles[(i - 1) * 3 + 1] = i;
			
			// Each triangle is centre, this rim point, next rim point; the last one wraps to
			// vertex 1 to close the fan.
			if (i + 1 <= elements) {
				allTriangles[(i - 1) * 3 + 2] = (i + 1);
			} else {
				allTriangles[(i - 1) * 3 + 2] = 1;
			}
			angle += segment;// rotate the next line by the scan segmentation
		}
		
		// MESH DEFINITION
		mesh.vertices = allVertices;
		mesh.uv = allUVs;
		mesh.triangles = allTriangles;
		if (generateNormals) {
			mesh.normals = allNormals;
		}
		
		mesh.bounds = new Bounds(Vector3.zero,new Vector3(radius*2,radius*2,0.1f));
		busy = false;
	}
	
	void Update() {
		if (radius != savedRadius || elements != savedElements || mesh == null ) {
			RecalculateMesh();
		}
	}
}
