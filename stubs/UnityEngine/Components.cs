// Stand-in for Unity's built-in components and assets (UnityEngine): plain holders of what the scripts set.
// Animations and sounds advance with the frames (a clip plays for its length, then stops); nothing renders,
// so a texture read from the screen is blank, though EncodeToPNG writes a valid PNG of it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        /// <summary>
        /// Every clip lasts one second here, whatever it holds; Unity gives the clip's real length.
        /// </summary>
        public float length { get { return 1f; } }
    }

    public sealed class AnimationState
    {
        internal bool playing;
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float length { get { return clip.length; } }
    }

    public class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();
        public AnimationClip clip { get; set; }

        public void AddClip(AnimationClip c, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState { clip = c, name = newName });
            if (clip == null) clip = c;
        }
        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
        public AnimationClip GetClip(string name) { return this[name]?.clip; }
        public bool isPlaying { get { return states.Exists(s => s.playing); } }

        public bool Play() { return clip != null && Play(states.Find(s => s.clip == clip).name); }
        public bool Play(string name)
        {
            AnimationState state = this[name];
            if (state == null) return false;
            states.ForEach(s => s.playing = false);
            state.playing = true;
            return true;
        }
        public void Stop() { states.ForEach(s => { s.playing = false; s.time = 0; }); }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.playing = false; s.time = 0; } }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0; }

        internal override void Tick(float deltaTime)
        {
            foreach (AnimationState s in states)
            {
                if (!s.playing) continue;
                s.time += deltaTime * s.speed;
                if (s.speed >= 0 ? s.time >= s.length : s.time <= 0) { s.playing = false; s.time = 0; }
            }
        }

        internal override void CopyTo(Component clone, Func<object, object> remap)
        {
            ((Animation)clone).states = states.ConvertAll(s => new AnimationState { clip = s.clip, name = s.name, speed = s.speed });
        }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every sound lasts one second here, so a non-looping source stops after one second of
        /// ticks; Unity gives the clip's real length.
        /// </summary>
        public float length { get { return 1f; } }
    }

    public class AudioSource : Behaviour
    {
        float played;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; played = 0; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }

        internal override void Tick(float deltaTime)
        {
            if (isPlaying && !loop && (played += deltaTime) >= clip.length) isPlaying = false;
        }
    }

    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public LightShadows shadows { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Engine.Find(g => g.CompareTag("MainCamera") && g.activeInHierarchy && g.camera != null && g.camera.enabled)?.camera; }
        }
        public float fieldOfView { get; set; } = 60f;
        public RenderTexture targetTexture { get; set; }
        /// <summary>
        /// Draws nothing, unlike Unity, which renders the camera's view into targetTexture or the
        /// screen.
        /// </summary>
        public void Render() { }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24 = 3 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture active { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] rgb;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            rgb = new byte[width * height * 3];
        }
        // Nothing renders here: what is read from the screen is black.
        public void ReadPixels(Rect source, int destX, int destY) { Array.Clear(rgb, 0, rgb.Length); }
        /// <summary>
        /// Does nothing, unlike Unity, which uploads the pixels to the graphics card.
        /// </summary>
        public void Apply(bool updateMipmaps) { }

        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
                for (int y = 0; y < height; y++)
                {
                    z.WriteByte(0);
                    z.Write(rgb, y * width * 3, width * 3);
                }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] b = new byte[12 + data.Length];
            BigEndian(b, 0, (uint)data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(b, 8 + data.Length, ~crc);
            s.Write(b, 0, b.Length);
        }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
    }

    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        /// <summary>
        /// A box of zero size at the object's position, unlike Unity, whose bounds enclose what the
        /// renderer draws.
        /// </summary>
        public Bounds bounds { get { return new Bounds { center = transform.position }; } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; }
        public Mesh sharedMesh { get; set; }
    }

    public enum ForceMode { Force, Impulse }
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public RigidbodyConstraints constraints { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void WakeUp() { }
        /// <summary>
        /// Forces are dropped and no physics step runs, so a body moves only when its position is
        /// set; Unity applies them.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        /// <summary>A contact with another object, as the host delivers it to OnCollisionEnter.</summary>
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Collider collider { get { return gameObject.collider; } }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        /// <summary>
        /// Does nothing, unlike Unity, where the two colliders stop colliding with each other.
        /// </summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2) { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Emits no particles, unlike Unity; only the flag changes.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
