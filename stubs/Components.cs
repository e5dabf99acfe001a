// Stand-in for the Unity engine: the components the game uses. Nothing is drawn or heard: renderers,
// animators and audio sources only hold the state the scripts set, and textures hold real pixels.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main;
        public float orthographicSize = 5;
        public Camera() { main = this; }

        float pixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / pixelsPerUnit + c.x, (p.y - Screen.height / 2f) / pixelsPerUnit + c.y, p.z + c.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public virtual Bounds bounds { get { return new Bounds(transform.position, new Vector3(0, 0, 0)); } }
        public bool OverlapPoint(Vector2 point) { return bounds.Contains(point); }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public override Bounds bounds
        {
            get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, new Vector3(size.x * s.x, size.y * s.y, 0)); }
        }
    }

    public static class Physics2D
    {
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            return Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider2D>())
                .Where(c => c != null && c.enabled && c.OverlapPoint(point)).ToArray();
        }
        public static Collider2D OverlapPoint(Vector2 point) { return OverlapPointAll(point).FirstOrDefault(); }
    }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, name = texture.name };
        }
    }

    /// <summary>Pixels in rows from the bottom, as Unity keeps them; reads and writes off the edge are clamped to it.</summary>
    public class Texture2D : Object
    {
        public readonly int width, height;
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        int At(int x, int y) { return Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1); }
        public Color GetPixel(int x, int y) { return pixels[At(x, y)]; }
        public void SetPixel(int x, int y, Color c) { pixels[At(x, y)] = c; }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
            return block;
        }
        public void SetPixels(Color[] colors) { SetPixels(0, 0, width, height, colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) pixels[(y + j) * width + x + i] = colors[j * blockWidth + i];
        }
        public void Apply() { }
    }

    /// <summary>Records its state; it plays no clips, so the host sends the clips' events.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1;
        public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing aloud: it tracks whether it is playing, and stops when its object is hidden.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = gameObject.activeInHierarchy; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>The art is missing: each path gives a blank placeholder sprite named after its last part, the same one each time.</summary>
    public static class Resources
    {
        static Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite>();
        public static T Load<T>(string path) where T : Object
        {
            if (!loaded.ContainsKey(path))
                loaded[path] = new Sprite { name = path.Substring(path.LastIndexOf('/') + 1), texture = new Texture2D(1, 1), rect = new Rect(0, 0, 1, 1) };
            return loaded[path] as T;
        }
    }

    public class GUIStyleState { public Color textColor; }
    public class GUIStyle { public int fontSize; public GUIStyleState normal = new GUIStyleState(); }
    public class GUISkin : Object { public GUIStyle[] customStyles = { new GUIStyle() }; }

    /// <summary>Draws nothing: it keeps the labels of the last frame for the host to show.</summary>
    public static class GUI
    {
        public static List<string> labels = new List<string>();
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { public Sprite sprite; }
}
