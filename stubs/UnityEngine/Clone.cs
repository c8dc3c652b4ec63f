// Stand-in for Unity's Instantiate: copies a GameObject tree with its components' serialized fields, remapping inner references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // The scripts instantiate GameObjects and Transforms.
        internal static Object Clone(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? ((Component)original).gameObject;

            var map = new Dictionary<Object, Object>();
            GameObject root = Build(src.transform, map);
            root.name = src.name + "(Clone)";
            root.transform.CopyLocal(src.transform, true);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            Engine.Refresh(root);
            return map[original];
        }

        static GameObject Build(Transform src, Dictionary<Object, Object> map)
        {
            GameObject s = src.gameObject, g = new GameObject(s.name, false);
            g.layer = s.layer; g.tag = s.tag; g.selfActive = s.selfActive;
            g.transform.CopyLocal(src, false);
            map[s] = g; map[src] = g.transform;
            foreach (Component c in s.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = g;
                if (c is Behaviour b) ((Behaviour)copy).enabledSelf = b.enabledSelf;
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.children)
            {
                GameObject cg = Build(child, map);
                cg.transform.AttachTo(g.transform);
            }
            return g;
        }

        // Scripts: public fields of serializable types (as Unity saves them; the scripts mark none [SerializeField] or
        // [NonSerialized]). Engine stand-ins: all their fields.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Namespace == "UnityEngine";
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (!engine && !(f.IsPublic && Serializable(f.FieldType))) continue;
                    f.SetValue(to, Copy(f.GetValue(from), map, engine, depth));
                }
            }
        }

        static object Copy(object v, Dictionary<Object, Object> map, bool shallow, int depth)
        {
            switch (v)
            {
                // A null field stays null here, whereas Unity gives a public field of a
                // [Serializable] class a fresh instance.
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object c) ? c : o;
                case string _: return v;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(Copy(a.GetValue(i), map, shallow, depth), i);
                    return arr;
                case IList list when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object item in list) l.Add(Copy(item, map, shallow, depth));
                    return l;
            }
            Type t = v.GetType();
            if (shallow || t.IsValueType || depth >= 7) return v;
            object n = Activator.CreateInstance(t, true);
            CopyFields(v, n, map, depth + 1);
            return n;
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Nested arrays and lists pass this check, though Unity does not serialize them.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            if (t.Namespace == "UnityEngine" && t.IsValueType) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }
    }
}
