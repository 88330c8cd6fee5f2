// Stand-in of the Unity engine (stubs/): assets (text, textures, materials, audio), Camera, renderers, settings, attributes and enums.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's asset, rendering, audio and settings types with in-memory state only: no
    /// pixels are drawn, no sound plays, and the camera maps world to screen by a fixed top-down
    /// formula.
    /// </summary>
    public class TextAsset : Object
    {
        internal TextAsset(byte[] bytes) => this.bytes = bytes;

        public byte[] bytes { get; }

        // decoded as UTF-8 (a byte order mark is dropped)
        public string text => new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true).ReadToEnd();
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) => (this.width, this.height) = (width, height);

        // RGBA 8-bit PNG; nothing draws into the texture, so every pixel is transparent black
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                raw.WriteByte(0);
                raw.Write(new byte[width * 4]);
            }
            var packed = new MemoryStream();
            using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true))
            {
                raw.Position = 0;
                raw.CopyTo(z);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 6, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", packed.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            s.Write(BigEndian(data.Length));
            s.Write(typeBytes);
            s.Write(data);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typeBytes.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            s.Write(BigEndian((int)~crc));
        }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }

    public class Mesh : Object { }

    public class AudioClip : Object { }

    // There is no sound device: playing only records what was played.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public AudioClip lastPlayedClip;
        public float lastPlayedVolume;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            lastPlayedClip = clip;
            lastPlayedVolume = volume;
            isPlaying = true;
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            lastPlayedClip = clip;
            lastPlayedVolume = volume * volumeScale;
        }
    }

    public class GUITexture : Behaviour { }

    public class Renderer : Component
    {
        Material mat;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Here this is true whenever the renderer is enabled and its object is active in the
        /// hierarchy, while in Unity it is true only while some camera renders the object.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;

        /// <summary>
        /// Unlike Unity, which hands back an instance copied from the shared material, this gives
        /// the stored material itself and creates a plain white one on the first read.
        /// </summary>
        public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
    }

    public class MeshRenderer : Renderer { }

    // A plain top-down camera: screen (x, y) is world (x, z) around the camera; orthographicSize is half the screen height.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 10f;
        public bool orthographic { get; set; }

        public static Camera main =>
            GameObject.FindGameObjectsWithTag("MainCamera").SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault(c => c.enabled);

        float PixelsPerUnit => Screen.height * 0.5f / orthographicSize;

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 cam = transform.position;
            return new Vector3(Screen.width * 0.5f + (p.x - cam.x) * PixelsPerUnit, Screen.height * 0.5f + (p.z - cam.z) * PixelsPerUnit, cam.y - p.y);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 cam = transform.position;
            return new Vector3(cam.x + (s.x - Screen.width * 0.5f) / PixelsPerUnit, cam.y - s.z, cam.z + (s.y - Screen.height * 0.5f) / PixelsPerUnit);
        }
    }

    public static class QualitySettings
    {
        static int level = 3;

        public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = Mathf.Clamp(index, 0, names.Length - 1);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) => m_Type0 = requiredComponent;
    }

    // attributes that only matter to Unity's editor
    public sealed class ExecuteInEditMode : Attribute { }
    public sealed class SerializeField : Attribute { }
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    public enum Space { World, Self }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
