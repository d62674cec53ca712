// Stand-in for what Unity draws and plays: Camera (orthographic maths only), SpriteRenderer,
// Sprite, Texture2D (real PNG/JPEG through StbImageSharp and StbImageWriteSharp), RenderTexture,
// TextMesh, AudioSource and ParticleSystem. A renderer is not rebuilt: Render draws nothing,
// ReadPixels leaves the texture blank, and sounds and particles are written to the log.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public RenderTexture targetTexture;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main =>
            Engine.AllObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float Aspect => (float)Screen.width / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            // Assumes an unrotated orthographic camera looking along +z; Unity's conversion also
            // applies the camera's rotation and projection.
            return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * Aspect,
                               c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var c = transform.position;
            return new Vector3(((w.x - c.x) / (2 * orthographicSize * Aspect) + 0.5f) * Screen.width,
                               ((w.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, w.z - c.z);
        }

        /// <summary>Orthographic: the ray starts on the camera's plane and looks along +z.</summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.rotation * Vector3.forward);

        public void Render() { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        /// <summary>
        /// Creates a white material on first read, while Unity clones the renderer's shared
        /// material.
        /// </summary>
        public Material material { get => _material ?? (_material = new Material()); set => _material = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        /// <summary>RGBA, rows from the bottom as Unity keeps them.</summary>
        internal byte[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            // Format and mipmap are ignored, so every texture keeps four bytes per pixel.
            pixels = new byte[width * height * 4];
        }

        /// <summary>Decodes PNG or JPEG data; false when the data is no image.</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                var img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                width = img.Width; height = img.Height;
                pixels = new byte[width * height * 4];
                for (int y = 0; y < height; y++)
                    Array.Copy(img.Data, (height - 1 - y) * width * 4, pixels, y * width * 4, width * 4);
                return true;
            }
            catch (Exception) { return false; }
        }

        byte[] TopDown()
        {
            var top = new byte[pixels.Length];
            for (int y = 0; y < height; y++) Array.Copy(pixels, (height - 1 - y) * width * 4, top, y * width * 4, width * 4);
            return top;
        }

        public byte[] EncodeToPNG()
        {
            using var ms = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(TopDown(), width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
            return ms.ToArray();
        }

        public byte[] EncodeToJPG(int quality = 75)
        {
            using var ms = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WriteJpg(TopDown(), width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms, quality);
            return ms.ToArray();
        }

        /// <summary>Nothing is rendered, so what is read is blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
    }

    public enum RenderTextureFormat { ARGB32 = 0 }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }
        /// <summary>
        /// Does nothing here; Unity frees the texture's memory.
        /// </summary>
        public void Release() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
            new Sprite { texture = texture, rect = rect, name = texture?.name ?? "" };

        internal static Sprite Placeholder(string name) => new Sprite { name = name, rect = new Rect(0, 0, 1, 1) };
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, even for a clip that would have ended; Unity clears it
        /// when a non-looping clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; Debug.Log("[sound] play " + clip?.name + (loop ? " (loop)" : "")); }
        public void Stop() { if (isPlaying) Debug.Log("[sound] stop " + clip?.name); isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume = 1) => Debug.Log("[sound] " + c?.name);
    }

    public class ParticleSystem : Component
    {
        internal Vector3 shapeBox = Vector3.one;
        public ShapeModule shape => new ShapeModule(this);
        public struct ShapeModule
        {
            readonly ParticleSystem ps;
            internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
            public Vector3 box { get => ps.shapeBox; set => ps.shapeBox = value; }
        }
        public void Emit(int count) => Debug.Log("[particles] " + name + " x" + count);
        public void Play() => Debug.Log("[particles] " + name + " play");
        public void Stop() { }
        public void Clear() { }
    }
}
