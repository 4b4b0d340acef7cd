// Stand-in for the Unity engine: assets and the built-in components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Art is not shipped: a texture or clip is a named blank object.</summary>
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        internal override void Cloned() { material = new Material { mainTexture = material.mainTexture }; }
    }
    public class SpriteRenderer : Renderer { public Color color = Color.white; }
    public class TrailRenderer : Renderer { public float time = 5; }

    public static class RenderSettings { public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1); }

    /// <summary>Plays named clips for their length in game time (1 s unless the host sets one).</summary>
    public class Animation : Behaviour
    {
        public string clip = "default";
        public readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        /// <summary>The clip last played, for the host to read.</summary>
        public string lastPlayed;
        float endTime = -1;

        public bool isPlaying { get { return Time.time < endTime; } }
        public bool Play() { return Play(clip); }
        public bool Play(string name)
        {
            float length;
            lastPlayed = name;
            endTime = Time.time + (lengths.TryGetValue(name, out length) ? length : 1);
            return true;
        }
        public void CrossFade(string name) { if (!(lastPlayed == name && isPlaying)) Play(name); }
        public void Stop() { endTime = -1; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public void SetInteger(string name, int value) { ints[name] = value; }
        public int GetInteger(string name) { int v; ints.TryGetValue(name, out v); return v; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        /// <summary>Every clip played, in order, for the host to read.</summary>
        public List<AudioClip> played = new List<AudioClip>();
        float endTime = -1;

        public bool isPlaying { get { return Time.time < endTime; } }
        public void Play() { played.Add(clip); endTime = Time.time + 1; }
        public void PlayOneShot(AudioClip oneShot) { played.Add(oneShot); }
        internal override void Cloned() { played = new List<AudioClip>(); }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    /// <summary>Mass 1; each fixed step moves the transform by the velocity, with gravity when on.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration) velocity += force * Time.deltaTime;
            else velocity += force;
        }
    }

    public class CharacterController : Component
    {
        /// <summary>Set by the host, which stands in for collision detection.</summary>
        public bool isGrounded;
        public void Move(Vector3 motion) { transform.position += motion; }
        float fall;
        /// <summary>Moves at the speed's x and z; y is a fall that gravity speeds up until grounded.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            fall = isGrounded ? 0 : fall - 9.81f * Time.deltaTime;
            transform.position += new Vector3(speed.x, fall, speed.z) * Time.deltaTime;
            return isGrounded;
        }
    }

    public class Camera : Behaviour { public float fieldOfView = 60; }

    public class Collider : Component { }

    /// <summary>A contact that the host builds and delivers, as the physics engine would.</summary>
    public class Collision
    {
        public GameObject gameObject;
        public Vector3 relativeVelocity;
        public Collision(GameObject other, Vector3 relativeVelocity) { gameObject = other; this.relativeVelocity = relativeVelocity; }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
        public int fontSize;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        /// <summary>Screen pixels, y up from the bottom, as Unity gives them.</summary>
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public enum KeyCode { None, UpArrow }
}
