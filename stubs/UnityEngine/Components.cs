// Stand-in for Unity's drawing, sound and physics parts: they keep their values and do nothing more.
namespace UnityEngine
{
    /// <summary>
    /// Always returns false, even when a queued MouseDown falls inside the rect; Unity returns true
    /// when the button is clicked.
    /// </summary>
    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public int renderQueue = 2000;
        public Material() { }
        public Material(Material source)
        {
            mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue;
        }
        public void SetTextureOffset(string propertyName, Vector2 offset) { }
    }

    public class Renderer : Component
    {
        Material shared, own;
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
    }

    // Legacy animation: remembers which clip is playing; time does not run, so a played clip stays playing.
    public class Animation : Behaviour
    {
        string playing;
        public bool Play(string animation) { playing = animation; return true; }
        public void PlayQueued(string animation) { if (playing == null) playing = animation; }
        public void CrossFade(string animation, float fadeLength) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Does nothing and keeps no state; Unity switches the Animator to the named state.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { }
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
        public Vector3 size = Vector3.one;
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
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { hitInfo = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default; return false; }
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, Repaint = 7 }

    // Input reaches OnGUI only through Engine.GuiEvents; otherwise OnGUI sees a Repaint event.
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type;
        public Vector2 mousePosition;
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }

    public static class Gizmos
    {
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
