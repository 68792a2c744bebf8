// Stand-in for the Unity engine (UnityEngine): Texture, Texture2D (pixels held in memory), RenderTexture, TextureFormat.
using System;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color32[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.format = format;
            Resize(width, height);
        }

        public TextureFormat format { get; private set; }

        static Texture2D s_White;
        public static Texture2D whiteTexture
        {
            get
            {
                if (s_White == null) { s_White = new Texture2D(4, 4); s_White.SetPixels32(Fill(16, new Color32(255, 255, 255, 255))); }
                return s_White;
            }
        }

        static Color32[] Fill(int n, Color32 c) { var a = new Color32[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }

        public bool Resize(int w, int h)
        {
            width = Math.Max(0, w); height = Math.Max(0, h);
            m_Pixels = new Color32[width * height];
            return true;
        }

        public void SetPixels32(Color32[] colors) { if (colors.Length != m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height"); colors.CopyTo(m_Pixels, 0); }
        /// <summary>
        /// Does nothing in this stub; the engine uploads the changed pixels to the GPU here.
        /// </summary>
        public void Apply() { }

        // Reads the size from a PNG or JPEG header; the pixels are not decoded (there is no renderer to show
        // them), the texture takes the image's size with blank pixels. Other data is refused, as the engine does.
        public bool LoadImage(byte[] data)
        {
            if (data == null) return false;
            int w = 0, h = 0;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                w = BigEndian(data, 16); h = BigEndian(data, 20);
            }
            else if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 9 < data.Length;)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    int marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        h = (data[i + 5] << 8) | data[i + 6]; w = (data[i + 7] << 8) | data[i + 8];
                        break;
                    }
                    i += 2 + len;
                }
            }
            if (w <= 0 || h <= 0) return false;
            Resize(w, h);
            return true;
        }

        static int BigEndian(byte[] d, int i) => (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored in this stub; the engine allocates a depth buffer with
        /// that many bits.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public void MarkRestoreExpected() { }
    }
}
