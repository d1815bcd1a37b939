// Stand-in for Unity's Shader, Material and MaterialPropertyBlock: properties and keywords are kept and read back; nothing is compiled or drawn.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    // Property values by Shader.PropertyToID id.
    public class PropertyStore
    {
        internal readonly Dictionary<int, object> values = new();
        internal void Set(int id, object v) => values[id] = v;
        internal T Get<T>(int id) => values.TryGetValue(id, out var v) && v is T t ? t : default;
        internal void CopyFrom(PropertyStore o) { values.Clear(); foreach (var kv in o.values) values[kv.Key] = kv.Value; }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new();
        static readonly Dictionary<string, Shader> found = new();
        internal static readonly PropertyStore globals = new();
        internal static readonly HashSet<string> globalKeywords = new();

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1;
            return id;
        }
        public static Shader Find(string name)
        {
            // A name that matches no shader still gives a new Shader with that name, while Unity's
            // Find returns null. A destroyed cached shader is replaced on the next call.
            if (!found.TryGetValue(name, out var s) || !s) found[name] = s = new Shader { name = name };
            return s;
        }
        public static void EnableKeyword(string k) => globalKeywords.Add(k);
        public static void DisableKeyword(string k) => globalKeywords.Remove(k);
        public static bool IsKeywordEnabled(string k) => globalKeywords.Contains(k);
        public static void SetGlobalFloat(int id, float v) => globals.Set(id, v);
        public static void SetGlobalFloat(string n, float v) => globals.Set(PropertyToID(n), v);
        public static float GetGlobalFloat(int id) => globals.Get<float>(id);
        public static float GetGlobalFloat(string n) => globals.Get<float>(PropertyToID(n));
        public static void SetGlobalInt(int id, int v) => globals.Set(id, v);
        public static void SetGlobalInt(string n, int v) => globals.Set(PropertyToID(n), v);
        public static int GetGlobalInt(string n) => globals.Get<int>(PropertyToID(n));
        public static void SetGlobalVector(int id, Vector4 v) => globals.Set(id, v);
        public static void SetGlobalVector(string n, Vector4 v) => globals.Set(PropertyToID(n), v);
        public static Vector4 GetGlobalVector(int id) => globals.Get<Vector4>(id);
        public static Vector4 GetGlobalVector(string n) => globals.Get<Vector4>(PropertyToID(n));
        public static void SetGlobalColor(string n, Color v) => globals.Set(PropertyToID(n), v);
        public static Color GetGlobalColor(string n) => globals.Get<Color>(PropertyToID(n));
        public static void SetGlobalTexture(int id, Texture v) => globals.Set(id, v);
        public static void SetGlobalTexture(string n, Texture v) => globals.Set(PropertyToID(n), v);
        public static Texture GetGlobalTexture(string n) => globals.Get<Texture>(PropertyToID(n));
        internal static void Reset() { globals.values.Clear(); globalKeywords.Clear(); found.Clear(); }
    }

    public class Material : Object
    {
        internal readonly PropertyStore props = new();
        readonly HashSet<string> keywords = new();
        public Shader shader { get; set; }
        internal Material() : this((Shader)null) { }
        public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; props.CopyFrom(source.props);
            keywords.UnionWith(source.keywords);
        }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void EnableKeyword(string k) => keywords.Add(k);
        public void DisableKeyword(string k) => keywords.Remove(k);
        public bool IsKeywordEnabled(string k) => keywords.Contains(k);
        public void SetColor(string n, Color v) => props.Set(Shader.PropertyToID(n), v);
        public void SetColor(int id, Color v) => props.Set(id, v);
        public Color GetColor(string n) => props.Get<Color>(Shader.PropertyToID(n));
        public Color GetColor(int id) => props.Get<Color>(id);
        public void SetFloat(string n, float v) => props.Set(Shader.PropertyToID(n), v);
        public void SetFloat(int id, float v) => props.Set(id, v);
        public float GetFloat(string n) => props.Get<float>(Shader.PropertyToID(n));
        public float GetFloat(int id) => props.Get<float>(id);
        public void SetInt(string n, int v) => props.Set(Shader.PropertyToID(n), v);
        public int GetInt(string n) => props.Get<int>(Shader.PropertyToID(n));
        public void SetVector(string n, Vector4 v) => props.Set(Shader.PropertyToID(n), v);
        public void SetVector(int id, Vector4 v) => props.Set(id, v);
        public Vector4 GetVector(string n) => props.Get<Vector4>(Shader.PropertyToID(n));
        public void SetTexture(string n, Texture v) => props.Set(Shader.PropertyToID(n), v);
        public void SetTexture(int id, Texture v) => props.Set(id, v);
        public Texture GetTexture(string n) => props.Get<Texture>(Shader.PropertyToID(n));
        /// <summary>
        /// The offset goes under its own key, apart from the n + "_ST" vector, so SetVector or
        /// GetVector on that vector neither sets nor shows it. In Unity the offset is the z and w
        /// of that same vector.
        /// </summary>
        public void SetTextureOffset(string n, Vector2 v) => props.Set(Shader.PropertyToID(n + "_ST_Offset"), v);
        public Vector2 GetTextureOffset(string n) => props.Get<Vector2>(Shader.PropertyToID(n + "_ST_Offset"));
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly PropertyStore props = new();
        public void Clear() => props.values.Clear();
        public void SetFloat(string n, float v) => props.Set(Shader.PropertyToID(n), v);
        public void SetFloat(int id, float v) => props.Set(id, v);
        public float GetFloat(string n) => props.Get<float>(Shader.PropertyToID(n));
        public float GetFloat(int id) => props.Get<float>(id);
        public void SetInt(string n, int v) => props.Set(Shader.PropertyToID(n), v);
        public void SetInt(int id, int v) => props.Set(id, v);
        public int GetInt(int id) => props.Get<int>(id);
        public void SetColor(string n, Color v) => props.Set(Shader.PropertyToID(n), v);
        public void SetColor(int id, Color v) => props.Set(id, v);
        public Color GetColor(int id) => props.Get<Color>(id);
        public void SetVector(string n, Vector4 v) => props.Set(Shader.PropertyToID(n), v);
        public void SetVector(int id, Vector4 v) => props.Set(id, v);
        public Vector4 GetVector(int id) => props.Get<Vector4>(id);
        public Vector4 GetVector(string n) => props.Get<Vector4>(Shader.PropertyToID(n));
        public void SetVectorArray(string n, Vector4[] v) => props.Set(Shader.PropertyToID(n), (Vector4[])v.Clone());
        public void SetVectorArray(int id, Vector4[] v) => props.Set(id, (Vector4[])v.Clone());
        public Vector4[] GetVectorArray(int id) => props.Get<Vector4[]>(id);
        public void SetMatrix(string n, Matrix4x4 v) => props.Set(Shader.PropertyToID(n), v);
        public Matrix4x4 GetMatrix(string n) => props.Get<Matrix4x4>(Shader.PropertyToID(n));
        public void SetTexture(string n, Texture v) => props.Set(Shader.PropertyToID(n), v);
        public void SetTexture(int id, Texture v) => props.Set(id, v);
        public Texture GetTexture(int id) => props.Get<Texture>(id);
        public void SetBuffer(string n, GraphicsBuffer v) => props.Set(Shader.PropertyToID(n), v);
        /// <summary>
        /// The whole array is stored under the one name "unity_SH", while Unity spreads the
        /// coefficients over several shader properties.
        /// </summary>
        public void CopySHCoefficientArraysFrom(SphericalHarmonicsL2[] sh) => props.Set(Shader.PropertyToID("unity_SH"), (SphericalHarmonicsL2[])sh.Clone());
        public void CopyProbeOcclusionArrayFrom(Vector4[] o) => props.Set(Shader.PropertyToID("unity_ProbesOcclusion"), (Vector4[])o.Clone());
    }
}
