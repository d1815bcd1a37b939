// Stand-in for Unity's serialization: which fields are serialized, their initial values on a new
// component, Instantiate's copy of them, and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using UnityEngine.Events;

namespace UnityEngine
{
    public static partial class StandIn
    {
        static readonly Dictionary<Type, FieldInfo[]> serialized = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (serialized.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => !x.IsInitOnly && !x.IsNotSerialized && (x.IsPublic || x.IsDefined(typeof(SerializeField), true)) && Serializable(x.FieldType)));
            return serialized[type] = list.ToArray();
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsPointer || t.IsGenericTypeDefinition) return false;
            if (typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType || t.IsValueType && t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
        }

        /// <summary>Serialized fields start as Unity leaves them: no null strings, lists, arrays, events or serializable classes.</summary>
        internal static void InitSerializedFields(object o, int depth = 0)
        {
            if (depth > 7) return;
            foreach (var f in SerializedFields(o.GetType()))
            {
                if (f.GetValue(o) != null || f.FieldType.IsValueType) continue;
                var v = DefaultFor(f.FieldType, depth);
                if (v != null) f.SetValue(o, v);
            }
        }

        static object DefaultFor(Type t, int depth)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (typeof(Object).IsAssignableFrom(t) || t.IsAbstract) return null;
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            var v = Activator.CreateInstance(t, true);
            if (!(v is IList) && !(v is UnityEventBase)) InitSerializedFields(v, depth + 1);
            return v;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (original is GameObject || original is Component)
            {
                var src = (original as GameObject) ?? ((Component)original).gameObject;
                var map = new Dictionary<Object, Object>();
                var root = CloneTree(src, map);
                root.name = src.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component sc) CopyFields(sc, pair.Value, map);
                var rt = root.transform;
                // With worldStays, only world position and rotation are restored; localScale stays
                // as copied, while Unity also keeps the world scale.
                if (parent != null) { rt.SetParent(parent, false); if (worldStays && pos == null) { rt.position = src.transform.position; rt.rotation = src.transform.rotation; } }
                if (pos != null) { rt.position = pos.Value; rt.rotation = rot.Value; }
                foreach (var g in Tree(root).ToList()) g.SetActiveSilently(((GameObject)map.First(p => p.Value == g).Key).activeSelf);
                if (root.activeInHierarchy) AwakeTree(root);
                return map[original];
            }
            // Assets other than GameObjects and components get a shallow MemberwiseClone, so
            // lists, arrays and class-typed fields stay shared with the original, whereas Unity's
            // copy goes through serialization and gets its own.
            var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
            copy.NewId();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name);
            g.SetActiveSilently(false);
            if (src.transform is RectTransform) g.AddComponent<RectTransform>();
            g.tag = src.tag; g.layer = src.layer;
            map[src] = g; map[src.transform] = g.transform;
            var t = g.transform; var st = src.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            foreach (var c in src.components.Skip(1))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = g; g.components.Add(nc);
                if (c is Behaviour b) ((Behaviour)nc).SetEnabledSilently(b.enabled);
                map[c] = nc;
            }
            foreach (var child in st.children.ToList())
            {
                var cg = CloneTree(child.gameObject, map);
                cg.transform.parentRef = t; t.children.Add(cg.transform);
            }
            return g;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (var f in from.GetType().Assembly == typeof(Object).Assembly ? StandInFields(from.GetType()) : SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        // a stand-in component's state lives in its (auto-property) fields: all are copied
        static IEnumerable<FieldInfo> StandInFields(Type type)
        {
            for (var t = type; t != null && t != typeof(Transform) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType)) yield return f;
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l:
                    var nl = (IList)Activator.CreateInstance(l.GetType());
                    foreach (var x in l) nl.Add(CopyValue(x, map));
                    return nl;
                case UnityEventBase e: return e.Copy();
            }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum) return v;
            var copy = t.IsValueType ? v : Activator.CreateInstance(t, true);
            CopyFields(v, copy, map);
            return copy;
        }
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
            => obj == null ? "" : ToNode(obj).ToJsonString(new System.Text.Json.JsonSerializerOptions { WriteIndented = prettyPrint });
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            // This stub creates ScriptableObject types through CreateInstance and fills them,
            // whereas Unity's FromJson rejects types derived from UnityEngine.Object and throws.
            var o = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, o);
            return o;
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            Fill(JsonNode.Parse(json) as JsonObject, objectToOverwrite);
        }

        static JsonNode ToNode(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return JsonValue.Create(s);
                case bool b: return JsonValue.Create(b);
                case Enum e: return JsonValue.Create(Convert.ToInt64(e));
                case float f: return JsonValue.Create(f);
                case double d: return JsonValue.Create(d);
                case Object o: return new JsonObject { ["instanceID"] = o.GetInstanceID() };
                case IList l: var a = new JsonArray(); foreach (var x in l) a.Add(ToNode(x)); return a;
            }
            if (v.GetType().IsPrimitive) return JsonValue.Create(Convert.ToDecimal(v));
            var obj = new JsonObject();
            foreach (var f in StandIn.SerializedFields(v.GetType())) obj[f.Name] = ToNode(f.GetValue(v));
            return obj;
        }

        static void Fill(JsonObject json, object target)
        {
            if (json == null) return;
            foreach (var f in StandIn.SerializedFields(target.GetType()))
                if (json.TryGetPropertyValue(f.Name, out var n)) f.SetValue(target, Read(n, f.FieldType, f.GetValue(target)));
        }

        static object Read(JsonNode n, Type t, object existing)
        {
            if (n == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return n.GetValue<string>();
            if (t == typeof(bool)) return n.GetValue<bool>();
            if (t.IsEnum) return Enum.ToObject(t, n.GetValue<long>());
            if (t.IsPrimitive) return Convert.ChangeType(n.GetValue<double>(), t);
            if (typeof(Object).IsAssignableFrom(t)) return existing;
            if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = ((JsonArray)n).Select(x => Read(x, et, null)).ToList();
                if (t.IsArray) { var a = Array.CreateInstance(et, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
                var l = (IList)Activator.CreateInstance(t); items.ForEach(x => l.Add(x)); return l;
            }
            var o = existing ?? Activator.CreateInstance(t, true);
            Fill(n as JsonObject, o);
            return o;
        }
    }
}
