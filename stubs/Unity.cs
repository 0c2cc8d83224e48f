// Stand-in for the Unity engine (UnityEngine and its Addressables, Networking and Rendering parts).
// A plain stand-in written for this plugin's host, not the real engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, DontUnloadUnusedAsset = 32 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
    public enum TextureFormat { RGBA32 = 4, DXT5 = 12 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Object
    {
        internal bool destroyed;
        public string name;
        public HideFlags hideFlags;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Destruction here is immediate: the flag is set and the component or object leaves its
        /// lists at once. Unity instead delays actual destruction until after the current frame's
        /// update loop.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o == null) return;
            o.destroyed = true;
            if (o is Component c) c.gameObject.components.Remove(c);
            if (o is GameObject g)
            {
                GameObject.all.Remove(g);
                foreach (Component k in g.components) k.destroyed = true;
                foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
            }
        }

        public static void DestroyImmediate(Object o) { Destroy(o); }
        /// <summary>
        /// Does nothing in this stub; in Unity it keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) { }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool _active = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            all.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeInHierarchy { get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { _active = value; }

        /// <summary>Attaches the component, then calls its Awake by name.</summary>
        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            c.gameObject = this;
            components.Add(c);
            // Only Awake is invoked here. Unity also calls OnEnable on attach, and Start before
            // the component's first update.
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null) awake.Invoke(c, null);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return default(T);
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>
        /// Every primitive gets a SphereCollider in this stub. Unity instead gives a cube a
        /// BoxCollider, a capsule a CapsuleCollider, and a plane or quad a MeshCollider.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject g = new GameObject(type.ToString());
            g.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
            g.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
            g.AddComponent<SphereCollider>();
            return g;
        }

        /// <summary>Calls FixedUpdate by name on the components of every active object.</summary>
        internal static void FixedUpdateAll()
        {
            foreach (GameObject g in all.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (c.destroyed || c is Behaviour b && !b.enabled) continue;
                    MethodInfo m = c.GetType().GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (m != null) m.Invoke(c, null);
                }
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// Position is the plain sum of local positions up the parent chain; unlike Unity, parent
        /// rotation and scale are ignored.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// worldPositionStays is ignored here: localPosition is kept, so the world position shifts
        /// with the new parent. Unity with true adjusts the local position so the world position is
        /// kept.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (parent != null) parent.children.Remove(this);
            parent = p;
            if (p != null) p.children.Add(this);
        }
    }

    public static class Time
    {
        public static float time;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Mathf
    {
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Abs(float v) { return Math.Abs(v); }
        public static int Abs(int v) { return Math.Abs(v); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
        public static float Sqrt(float v) { return (float)Math.Sqrt(v); }
        public static int RoundToInt(float v) { return (int)Math.Round(v); }
        public static int FloorToInt(float v) { return (int)Math.Floor(v); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 one { get { return new Vector2(1, 1); } }
        public float magnitude { get { return Mathf.Sqrt(x * x + y * y); } }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public float magnitude { get { return Mathf.Sqrt(sqrMagnitude); } }

        public void Normalize()
        {
            float m = magnitude;
            if (m > 1e-5f) { x /= m; y /= m; z /= m; }
            else this = zero;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
        public static Vector3 operator *(float f, Vector3 a) { return a * f; }
        public static Vector3 operator /(Vector3 a, float f) { return new Vector3(a.x / f, a.y / f, a.z / f); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
        public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
        public static implicit operator Color32(Color c) { return new Color32(B(c.r), B(c.g), B(c.b), B(c.a)); }
        private static byte B(float v) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(v) * 255f); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class ColorUtility
    {
        /// <summary>Reads #RGB, #RGBA, #RRGGBB and #RRGGBBAA.</summary>
        public static bool TryParseHtmlString(string s, out Color color)
        {
            color = new Color(0, 0, 0, 0);
            // Only the # forms are read here; Unity also accepts color names such as red, which
            // return false in this stub.
            if (string.IsNullOrEmpty(s) || s[0] != '#') return false;
            string h = s.Substring(1);
            if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(c => new string(c, 2)));
            if (h.Length == 6) h += "ff";
            if (h.Length != 8 || !uint.TryParse(h, System.Globalization.NumberStyles.HexNumber, null, out uint v)) return false;
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }
    }

    public class Texture : Object
    {
        public int width, height;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }

    public class Texture2D : Texture
    {
        internal Color32[] pixels;
        public TextureFormat format;
        public bool mipmap, linear;
        public bool isReadable { get; private set; } = true;
        public static Texture2D blackTexture { get; } = Plain(4, 4, new Color32(0, 0, 0, 255));

        public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipChain = true, bool linear = false)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            mipmap = mipChain;
            this.linear = linear;
            pixels = new Color32[width * height];
        }

        private static Texture2D Plain(int w, int h, Color32 c)
        {
            Texture2D t = new Texture2D(w, h);
            for (int i = 0; i < t.pixels.Length; i++) t.pixels[i] = c;
            return t;
        }

        private void Readable() { if (!isReadable) throw new InvalidOperationException("Texture '" + name + "' is not readable."); }
        public void SetPixels(Color[] px) { Readable(); pixels = px.Select(c => (Color32)c).ToArray(); }
        public void SetPixels32(Color32[] px) { Readable(); pixels = (Color32[])px.Clone(); }
        public Color32[] GetPixels32() { Readable(); return (Color32[])pixels.Clone(); }
        /// <summary>
        /// An x or y outside the texture throws here or reads a pixel from a neighbouring row,
        /// while Unity clamps or repeats the coordinates according to the wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { Readable(); return pixels[y * width + x]; }
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { if (makeNoLongerReadable) isReadable = false; }
        /// <summary>
        /// Only the format field changes here and the pixels are left as they are. Unity compresses
        /// the data, using DXT1 for textures without alpha and DXT5 otherwise.
        /// </summary>
        public void Compress(bool highQuality) { Readable(); format = TextureFormat.DXT5; }

        internal void Load(int w, int h, byte[] rgba)
        {
            width = w;
            height = h;
            pixels = new Color32[w * h];
            // Rows are stored bottom-up, so the image's first row lands at the top.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int s = ((h - 1 - y) * w + x) * 4;
                    pixels[y * w + x] = new Color32(rgba[s], rgba[s + 1], rgba[s + 2], rgba[s + 3]);
                }
        }
    }

    public static class ImageConversion
    {
        /// <summary>Decodes PNG or JPG bytes into the texture; false when they cannot be decoded.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data, bool markNonReadable = false)
        {
            StbImageSharp.ImageResult img;
            try { img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha); }
            catch (Exception) { return false; }
            if (img == null) return false;
            tex.Load(img.Width, img.Height, img.Data);
            tex.Apply(false, markNonReadable);
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, pivot = pivot }; }
    }

    public class Mesh : Object
    {
        public Rendering.IndexFormat indexFormat;
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Vector4[] tangents = new Vector4[0];
        public int[] triangles = new int[0];
        public int vertexCount { get { return vertices.Length; } }
        /// <summary>
        /// Empty here; Unity recomputes the mesh bounds from its vertices.
        /// </summary>
        public void RecalculateBounds() { }
    }

    public class MeshFilter : Component { public Mesh sharedMesh; }
    public class Renderer : Component { public Material sharedMaterial; }
    public class MeshRenderer : Renderer { }
    public class Collider : Component { }
    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        /// <summary>
        /// Only Impulse and VelocityChange act here, and at once; Force and Acceleration are
        /// ignored, while Unity applies them over the physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Impulse) velocity += force / mass;
            else if (mode == ForceMode.VelocityChange) velocity += force;
        }
    }

    public class Shader : Object
    {
        internal string[] properties;

        /// <summary>The shaders the stand-in renderer declares, with their properties.</summary>
        private static readonly Shader[] Known =
        {
            new Shader { name = "Hopoo Games/Deferred/Standard", properties = new[] { "_Color", "_MainTex", "_NormalTex", "_NormalStrength", "_EmTex", "_EmColor", "_EmPower", "_Smoothness", "_SpecularStrength" } },
            new Shader { name = "Standard", properties = new[] { "_Color", "_MainTex", "_BumpMap", "_EmissionColor", "_Glossiness" } },
        };

        public static Shader Find(string name) { return Known.FirstOrDefault(s => s.name == name); }
        public int GetPropertyCount() { return properties.Length; }
        public string GetPropertyName(int i) { return properties[i]; }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> _values;
        public Shader shader { get; private set; }

        public Material(Shader shader) { this.shader = shader; _values = new Dictionary<string, object>(); }
        public Material(Material source) { shader = source.shader; name = source.name; _values = new Dictionary<string, object>(source._values); }

        public bool HasProperty(string p) { return shader != null && Array.IndexOf(shader.properties, p) >= 0; }
        private T Get<T>(string p) { return _values.TryGetValue(p, out object v) ? (T)v : default(T); }
        public void SetTexture(string p, Texture t) { _values[p] = t; }
        public Texture GetTexture(string p) { return Get<Texture>(p); }
        public void SetColor(string p, Color c) { _values[p] = c; }
        public Color GetColor(string p) { return Get<Color>(p); }
        public void SetFloat(string p, float f) { _values[p] = f; }
        public float GetFloat(string p) { return Get<float>(p); }
        public void SetTextureScale(string p, Vector2 v) { _values[p + "_ST"] = v; }
        public void SetTextureOffset(string p, Vector2 v) { _values[p + "_Offset"] = v; }
    }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat { UInt16, UInt32 }
}

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        public static bool active = true;
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public struct AsyncOperationHandle<T>
    {
        internal T result;
        public T WaitForCompletion() { return result; }
    }
}

namespace UnityEngine.AddressableAssets
{
    using UnityEngine.ResourceManagement.AsyncOperations;

    public static class Addressables
    {
        /// <summary>The game's content by key; the host fills it.</summary>
        internal static readonly Dictionary<string, object> content = new Dictionary<string, object>();

        public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key)
        {
            // A missing or wrongly typed key throws here at once, whereas Unity's Addressables
            // return a handle whose operation fails.
            if (!content.TryGetValue(key.ToString(), out object asset) || !(asset is T)) throw new InvalidOperationException("Invalid key: " + key);
            return new AsyncOperationHandle<T> { result = (T)asset };
        }
    }
}
