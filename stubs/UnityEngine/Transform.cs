// Stand-in for Unity's Transform: hierarchy, path lookup, local/world position, rotation and scale as plain values.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World values are composed per axis, not from a matrix: lossyScale multiplies the parents'
    /// scales component by component and TransformPoint scales, rotates and offsets by world
    /// values, so under a rotated, non-uniformly scaled parent results differ from Unity's, which
    /// come from the full world matrix.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        Vector3 lpos, lscale = Vector3.one;
        Quaternion lrot = Quaternion.identity;

        internal Transform() { }
        internal void CopyLocal(Transform src, bool world)
        {
            lpos = world ? src.position : src.lpos; lrot = world ? src.rotation : src.lrot; lscale = world ? src.lossyScale : src.lscale;
        }
        internal void AttachTo(Transform p) { parentT = p; p.children.Add(this); }

        public Vector3 localPosition { get { return lpos; } set { lpos = value; } }
        public Quaternion localRotation { get { return lrot; } set { lrot = value.Norm(); } }
        public Vector3 localScale { get { return lscale; } set { lscale = value; } }
        public Vector3 localEulerAngles { get { return lrot.eulerAngles; } set { lrot = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return parentT == null ? lpos : parentT.TransformPoint(lpos); }
            set { lpos = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? lrot : parentT.rotation * lrot; }
            set { value = value.Norm(); lrot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale { get { return parentT == null ? lscale : Vector3.Scale(parentT.lossyScale, lscale); } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(s.x != 0 ? v.x / s.x : 0, s.y != 0 ? v.y / s.y : 0, s.z != 0 ? v.z / s.z : 0);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Rotate(float x, float y, float z) { lrot = lrot * Quaternion.Euler(x, y, z); }

        public Transform parent
        {
            get { return parentT; }
            // Like Unity, the world position, rotation and scale stay.
            set
            {
                if (value == parentT) return;
                for (Transform t = value; t != null; t = t.parentT)
                    if (t == this) { Debug.LogError("Cannot parent " + name + " under its own child"); return; }
                Vector3 p = position, s = lossyScale; Quaternion r = rotation;
                parentT?.children.Remove(this);
                parentT = value;
                parentT?.children.Add(this);
                position = p; rotation = r;
                Vector3 ps = parentT == null ? Vector3.one : parentT.lossyScale;
                lscale = new Vector3(ps.x != 0 ? s.x / ps.x : s.x, ps.y != 0 ? s.y / ps.y : s.y, ps.z != 0 ? s.z / ps.z : s.z);
                Engine.Refresh(gameObject);
            }
        }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Path of child names "a/b/c", each step among the direct children (active or not).
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part && !c.destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
