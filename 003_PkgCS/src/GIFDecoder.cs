/*
 * Decode checks the GIF signature and reads the canvas size and any global palette. It then skips
 * extension blocks, keeping the transparent index a graphic control block gives. At the first
 * image descriptor it joins the LZW sub-blocks and turns them into palette indices with Lzw. Each
 * index is placed through RowOrder onto a full-canvas, bottom-up pixel array. Any other block,
 * including the trailer, and any truncation give null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the first image of a GIF into a texture.
/// </summary>
public static class GIFDecoder
{
    /// <summary>
    /// Null when the data is not a GIF or is cut short.
    /// </summary>
    public static Texture2D Decode(byte[] data)
    {
        // Thirteen bytes cover the header and the logical screen descriptor. Only "GIF" is
        // checked, so both 87a and 89a pass.
        if (data == null || data.Length < 13 || data[0] != 'G' || data[1] != 'I' || data[2] != 'F')
            return null;
        // Sizes are little-endian 16-bit; for example bytes 0x40, 0x01 give 320.
        int width = data[6] | data[7] << 8, height = data[8] | data[9] << 8;
        int pos = 13;
        Color32[] global = null;
        // Bit 7 of the packed byte flags a global color table. Its low three bits n give 2 << n
        // entries, so n = 7 gives 256 colors of 3 bytes each.
        if ((data[10] & 0x80) != 0)
            global = ReadPalette(data, ref pos, 2 << (data[10] & 7));
        // -1 matches no byte index, so nothing is transparent unless a graphic control block sets
        // it.
        int transparent = -1;
        while (pos < data.Length)
        {
            byte block = data[pos++];
            if (block == 0x21)
            {
                byte label = data[pos++];
                // In a graphic control block, pos is its size byte, pos+1 holds packed flags whose
                // bit 0 marks transparency, and pos+4 holds the transparent index.
                if (label == 0xF9 && (data[pos + 1] & 1) != 0)
                    transparent = data[pos + 4];
                // Starts on the extension's first size byte, so each sub-block, including the
                // graphic control fields, is skipped as a length byte plus that many bytes.
                while (pos < data.Length && data[pos] != 0)
                    pos += data[pos] + 1;
                // Steps past the zero terminator of the extension.
                pos++;
            }
            else if (block == 0x2C)
            {
                // An image descriptor holds 9 bytes: left, top, width and height as 16-bit values,
                // then packed flags.
                if (pos + 9 > data.Length)
                    return null;
                int left = data[pos] | data[pos + 1] << 8, top = data[pos + 2] | data[pos + 3] << 8;
                int w = data[pos + 4] | data[pos + 5] << 8, h = data[pos + 6] | data[pos + 7] << 8;
                byte flags = data[pos + 8];
                pos += 9;
                // A local table, sized the same way, replaces the global one. With neither, the
                // indices cannot be colored and null is returned.
                Color32[] palette = (flags & 0x80) != 0 ? ReadPalette(data, ref pos, 2 << (flags & 7)) : global;
                if (palette == null || pos >= data.Length)
                    return null;
                // This byte is the LZW minimum code size. The sub-blocks that follow are joined
                // without their length bytes.
                int minCode = data[pos++];
                List<byte> lzw = new List<byte>();
                while (pos < data.Length && data[pos] != 0)
                {
                    int n = data[pos++];
                    for (int i = 0; i < n && pos < data.Length; i++)
                        lzw.Add(data[pos++]);
                }
                byte[] indices = Lzw(lzw, minCode, w * h);
                // The array spans the whole canvas. Pixels outside the frame or transparent stay
                // at default Color32, which is all zero.
                Color32[] pixels = new Color32[width * height];
                bool interlaced = (flags & 0x40) != 0;
                int[] rows = RowOrder(h, interlaced);
                for (int i = 0; i < w * h; i++)
                {
                    // Index i is frame column i % w and stored row i / w, mapped to an image row
                    // and offset by the frame position. For example, w = 10 and i = 23 give column
                    // 3 of stored row 2.
                    int x = left + i % w, y = top + rows[i / w];
                    if (x >= width || y >= height || indices[i] == transparent || indices[i] >= palette.Length)
                        continue;
                    // GIF rows run top-down, but Texture2D pixel arrays begin at the bottom row,
                    // hence height - 1 - y.
                    pixels[(height - 1 - y) * width + x] = palette[indices[i]];
                }
                Texture2D tex = new Texture2D(width, height, TextureFormat.RGBA32, false);
                tex.SetPixels32(pixels);
                tex.Apply();
                return tex;
            }
            else
                return null;
        }
        // Running out of data before an image descriptor gives null.
        return null;
    }

    /// <summary>
    /// Reads count RGB triples as opaque colors and moves pos past them. If the data is too short
    /// it returns null and leaves pos unchanged.
    /// </summary>
    static Color32[] ReadPalette(byte[] data, ref int pos, int count)
    {
        if (pos + count * 3 > data.Length)
            return null;
        Color32[] palette = new Color32[count];
        for (int i = 0; i < count; i++, pos += 3)
            palette[i] = new Color32(data[pos], data[pos + 1], data[pos + 2], 255);
        return palette;
    }

    /// <summary>
    /// The image row of each stored row: stored in order, or in the four interlace passes.
    /// </summary>
    static int[] RowOrder(int h, bool interlaced)
    {
        // Interlaced rows come as 0, 8, 16…, then 4, 12…, then 2, 6…, then the odd rows. For
        // example, h = 5 gives 0, 4, 2, 1, 3.
        int[] rows = new int[h];
        int k = 0;
        if (!interlaced)
            for (int y = 0; y < h; y++) rows[k++] = y;
        else
            foreach (int[] pass in new[] { new[] { 0, 8 }, new[] { 4, 8 }, new[] { 2, 4 }, new[] { 1, 2 } })
                for (int y = pass[0]; y < h; y += pass[1]) rows[k++] = y;
        return rows;
    }

    /// <summary>
    /// GIF's variable-width LZW: codes of minCode+1 bits growing to 12, with clear and end codes.
    /// </summary>
    static byte[] Lzw(List<byte> input, int minCode, int count)
    {
        byte[] output = new byte[count];
        // With minCode 2, clear is 4 and end is 5, codes start at 3 bits, and new entries begin at
        // 6.
        int clear = 1 << minCode, end = clear + 1;
        List<byte[]> table = new List<byte[]>();
        // bit counts the bits consumed. Codes are read least significant bit first across bytes.
        int size = minCode + 1, outPos = 0, bit = 0;
        byte[] prev = null;
        while (outPos < count && bit + size <= input.Count * 8)
        {
            int code = 0;
            for (int i = 0; i < size; i++, bit++)
                code |= ((input[bit >> 3] >> (bit & 7)) & 1) << i;
            // A clear code, or a first code with no clear before it, resets the table to the
            // single-byte roots plus the clear and end slots.
            if (code == clear || table.Count == 0)
            {
                table.Clear();
                for (int i = 0; i < clear + 2; i++) table.Add(new[] { (byte)i });
                size = minCode + 1;
                prev = null;
                if (code == clear) continue;
            }
            if (code == end)
                break;
            byte[] entry;
            // A code not yet in the table is accepted only as the next one to be added: the
            // previous string plus its own first byte. Any other code stops decoding.
            if (code < table.Count) entry = table[code];
            else if (prev != null && code == table.Count) entry = Append(prev, prev[0]);
            else break;
            // Each code after a reset adds the previous string plus this entry's first byte. The
            // table stops growing at 4096 entries.
            if (prev != null && table.Count < 4096)
            {
                table.Add(Append(prev, entry[0]));
                // Width grows once the table fills the current code space, for example from 3 to 4
                // bits at 8 entries, up to 12 bits.
                if (table.Count == 1 << size && size < 12) size++;
            }
            for (int i = 0; i < entry.Length && outPos < count; i++)
                output[outPos++] = entry[i];
            prev = entry;
        }
        // All count bytes are returned even when decoding stops early. Slots never filled stay 0.
        return output;
    }

    /// <summary>
    /// Returns a new array of a followed by b; a itself is not changed.
    /// </summary>
    static byte[] Append(byte[] a, byte b)
    {
        byte[] r = new byte[a.Length + 1];
        a.CopyTo(r, 0);
        r[a.Length] = b;
        return r;
    }
}
