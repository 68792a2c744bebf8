using System;
using UnityEngine;

/// <summary>
/// Reads an uncompressed 24- or 32-bit BMP into a texture.
/// </summary>
public static class BmpParser
{
    /// <summary>
    /// Null when the data is not such a BMP. Rows are stored bottom-up (as Unity's textures are)
    /// unless the height is negative.
    /// </summary>
    public static Texture2D ParseBmpDataToTexture2D(byte[] data)
    {
        if (data == null || data.Length < 54 || data[0] != 'B' || data[1] != 'M')
            return null;
        int offset = BitConverter.ToInt32(data, 10);
        int width = BitConverter.ToInt32(data, 18);
        int height = BitConverter.ToInt32(data, 22);
        int bpp = BitConverter.ToInt16(data, 28);
        int compression = BitConverter.ToInt32(data, 30);
        if ((bpp != 24 && bpp != 32) || (compression != 0 && compression != 3) || width <= 0 || height == 0)
            return null;
        bool topDown = height < 0;
        height = Math.Abs(height);
        int bytes = bpp / 8;
        int stride = (width * bytes + 3) & ~3;
        if (offset + stride * height > data.Length)
            return null;
        Color32[] pixels = new Color32[width * height];
        for (int y = 0; y < height; y++)
        {
            int row = offset + stride * (topDown ? height - 1 - y : y);
            for (int x = 0; x < width; x++)
            {
                int p = row + x * bytes;
                pixels[y * width + x] = new Color32(data[p + 2], data[p + 1], data[p], bpp == 32 ? data[p + 3] : (byte)255);
            }
        }
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGBA32, false);
        tex.SetPixels32(pixels);
        tex.Apply();
        return tex;
    }
}
