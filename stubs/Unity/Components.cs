// Stand-in for Unity's UnityEngine.Transform and the rendering components (Renderer, MeshRenderer, SpriteRenderer, MeshFilter,
// BoxCollider, Camera), assets (Material, Mesh, Sprite, Texture2D) and Cursor; only what the project calls. Nothing is drawn: they hold their values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        [NonSerialized] Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }
        public int childCount { get { lock (children) return children.Count; } }
        public Transform GetChild(int index) { lock (children) return children[index]; }
        internal Transform[] Children() { lock (children) return children.ToArray(); }

        // A child by name, or a path of names "a/b".
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.Children().FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTransform) return;
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            bool was = gameObject.activeInHierarchy;
            Unlink();
            if (p != null) Link(p);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            EngineLoop.ActivationChanged(gameObject, was);
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }
        internal void Link(Transform p) { parentTransform = p; lock (p.children) p.children.Add(this); }
        internal void Unlink()
        {
            if (parentTransform != null) lock (parentTransform.children) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        /// <summary>
        /// Unity exposes rotation and lossyScale publicly; in this stub both are internal.
        /// </summary>
        internal Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        internal Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Camera : Behaviour { }

    public class Material : Object
    {
        [NonSerialized] Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            lock (source.floats) floats = new Dictionary<string, float>(source.floats);
        }
        public Material(string name) { this.name = name; }
        public void SetFloat(string property, float value) { lock (floats) floats[property] = value; }
        public float GetFloat(string property) { float v; lock (floats) floats.TryGetValue(property, out v); return v; }
        internal override Object CloneValues() { return new Material(this) { name = name + "(Clone)" }; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Bounds bounds;
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name) { this.name = name; }
    }

    public enum CursorMode { Auto, ForceSoftware }

    // No pointer is drawn: the cursor only remembers its texture.
    public static class Cursor
    {
        internal static Texture2D current;
        /// <summary>
        /// Unity applies the hotspot and cursor mode; this stub ignores both.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { current = texture; }
    }
}
