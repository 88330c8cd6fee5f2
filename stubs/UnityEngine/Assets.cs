// Stand-in of the Unity engine (stubs/): assets (text, textures, materials, audio), Camera, renderers, settings, attributes and enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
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
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        public Color GetPixel(int x, int y) => pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];

        public void Apply() { }

        // RGBA 8-bit PNG; row 0 of the texture is the bottom row of the image (as Unity)
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[y * width + x];
                    raw.Write(new[] { c.r, c.g, c.b, c.a }.Select(v => (byte)Math.Round(Mathf.Clamp01(v) * 255f)).ToArray());
                }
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

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    // There is no sound device: playing only records what was played.
    public class AudioSource : Behaviour
    {
        double playEnd;
        bool playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public AudioClip lastPlayedClip;
        public float lastPlayedVolume;

        public bool isPlaying => playing && (loop || clip == null || clip.length <= 0f || Time.real < playEnd);

        public void Play()
        {
            playing = true;
            playEnd = Time.real + (clip ? clip.length : 0f);
            lastPlayedClip = clip;
            lastPlayedVolume = volume;
        }

        public void Stop() => playing = false;

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            lastPlayedClip = clip;
            lastPlayedVolume = volume * volumeScale;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = Color.gray;
    }

    public class Renderer : Component
    {
        Material mat;

        public bool enabled { get; set; } = true;
        public bool isVisible => enabled && gameObject.activeInHierarchy;

        public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
        public Material sharedMaterial { get => mat; set => mat = value; }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // A plain top-down camera: screen (x, y) is world (x, z) around the camera; orthographicSize is half the screen height.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 10f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;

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

        public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0f)), Vector3.down);
    }

    public static class QualitySettings
    {
        static int level = 3;

        public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = Mathf.Clamp(index, 0, names.Length - 1);
    }

    public struct LayerMask
    {
        static readonly Dictionary<int, string> defaults = new Dictionary<int, string>
        {
            [0] = "Default", [1] = "TransparentFX", [2] = "Ignore Raycast", [4] = "Water", [5] = "UI",
        };
        internal static readonly Dictionary<int, string> names = new Dictionary<int, string>(defaults);

        public static int NameToLayer(string layerName) => names.Where(p => p.Value == layerName).Select(p => p.Key).DefaultIfEmpty(-1).First();

        public static string LayerToName(int layer) => names.TryGetValue(layer, out string n) ? n : "";

        internal static void Reset()
        {
            names.Clear();
            defaults.ToList().ForEach(p => names[p.Key] = p.Value);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;

        public RequireComponent(Type requiredComponent) => m_Type0 = requiredComponent;
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) => m_Type1 = requiredComponent2;
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
            : this(requiredComponent, requiredComponent2) => m_Type2 = requiredComponent3;
    }

    // attributes that only matter to Unity's editor
    public sealed class ExecuteInEditMode : Attribute { }
    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    public enum Space { World, Self }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
