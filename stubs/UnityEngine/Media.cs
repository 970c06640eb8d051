// Stand-in for the Unity engine (not Unity): textures with real pixels, sprites, GUI labels, sound
// and the animator, none of them drawn or heard; only the members that the game's scripts, the
// example and the tests call.
using System.Collections.Generic;

namespace UnityEngine
{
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

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
            return block;
        }

        public void SetPixels(Color[] colors)
        {
            SetPixels(0, 0, width, height, colors);
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    pixels[(y + j) * width + x + i] = colors[j * blockWidth + i];
        }

        public void Apply()
        {
        }
    }

    public enum TextureFormat { RGBA32 = 4 }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>This frame's labels, for the host to read.</summary>
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        public float volume = 1;

        public void Play()
        {
            isPlaying = true;
        }
    }

    /// <summary>
    /// events names the animation event that the clip behind a bool or trigger sends to the object, a
    /// clip's length after the bool turns true or the trigger is set.
    /// </summary>
    public class Animator : Component
    {
        public const float clipLength = 0.1f;
        public readonly Dictionary<string, string> events = new Dictionary<string, string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bool was;
            bools.TryGetValue(name, out was);
            bools[name] = value;
            if (value && !was)
                Play(name);
        }

        public void SetTrigger(string name)
        {
            Play(name);
        }

        void Play(string parameter)
        {
            string method;
            if (events.TryGetValue(parameter, out method))
                Engine.Later(gameObject, null, method, clipLength);
        }
    }
}
