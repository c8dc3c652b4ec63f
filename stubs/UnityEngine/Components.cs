// Stand-in for Unity's drawing, sound and physics parts: they keep their values and do nothing more.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Texture mainTexture;
        public Color color = Color.white;
        public int renderQueue = 2000;
        public Material() { }
        public Material(Material source)
        {
            mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue;
            foreach (var o in source.offsets) offsets[o.Key] = o.Value;
        }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out Vector2 v) ? v : Vector2.zero; }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
    }

    public class Renderer : Component
    {
        Material shared, own;
        public bool enabled = true;
        public Material sharedMaterial { get { return shared; } set { shared = value; own = null; } }
        // Like Unity: the first read makes this renderer its own copy of the shared material.
        public Material material
        {
            get { if (own == null && shared != null) { own = new Material(shared) { name = shared.name + " (Instance)" }; shared = own; } return own; }
            set { own = shared = value; }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main { get { GameObject go = GameObject.FindWithTag("MainCamera"); return go ? go.GetComponent<Camera>() : null; } }
    }

    // Legacy animation: remembers which clip is playing; time does not run, so a played clip stays playing until stopped.
    public class Animation : Behaviour
    {
        string playing;
        public bool isPlaying { get { return playing != null; } }
        public bool Play(string animation) { playing = animation; return true; }
        public void PlayQueued(string animation) { if (playing == null) playing = animation; }
        public void CrossFade(string animation, float fadeLength) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
        public void Stop() { playing = null; }
    }

    public class Animator : Behaviour
    {
        public string currentState { get; private set; }
        public void Play(string stateName, int layer, float normalizedTime) { currentState = stateName; }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        public void Clear() { }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
    }
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one, center;
    }

    public class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject { get { return collider ? collider.gameObject : null; } }
        public Transform transform { get { return collider ? collider.transform : null; } }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    // Nothing is simulated, so nothing is ever hit.
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Linecast(Vector3 start, Vector3 end) { return false; }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return false; }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default; return false; }
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8, Used = 12 }

    // Input reaches OnGUI only through Engine.GuiEvents; otherwise OnGUI sees a Repaint event.
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type;
        public Vector2 mousePosition;
        public void Use() { type = EventType.Used; }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
