/*
 * Turns a JSON table source into the binary table file the game loads. It resolves the row class
 * by name and finds that class's fixed record layout by running the class's own load on probe
 * buffers. It then writes a header with the row count, followed by one fixed-size record per JSON
 * row, and loads the bytes back to compare each written value before returning them. Layouts are
 * cached per row class under a lock. Write puts the bytes on disk and then has
 * ResDataModule.EncryptBin scramble that file, while ReadRows returns the loaded rows instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using Assets.Scripts.Framework.ResDataModule;
using tsf4g_tdr_csharp;

namespace Make
{
    /// <summary>
    /// Table sources: { "row": "CityConfig", "rows": [ { "dwID": 1, "szName": "Town", "astHireList": [ { ... } ] } ] }
    /// made into a TResHeadAll header and records in the layout that the row class's load reads. That
    /// layout is found from load itself (see Layout), so nothing here repeats the row classes.
    /// </summary>
    public static class Tables
    {
        /// <summary>
        /// Size of the buffers for the first two probe loads, which run before the record size is
        /// known, so one record of any probed row class must fit in it (1 MiB).
        /// </summary>
        const int ProbeSize = 1 << 20;
        /// <summary>
        /// For each row class: the record size and, for each leaf path that load fills, the leaf's
        /// type and its byte offset within a record.
        /// </summary>
        static readonly Dictionary<Type, (int size, Dictionary<string, (Type type, int offset)> leaves)> layouts =
            new Dictionary<Type, (int size, Dictionary<string, (Type type, int offset)> leaves)>();

        /// <summary>The rows of one table source, as the game's row class loads them.</summary>
        public static object[] ReadRows(string jsonPath) => Load(Bytes(jsonPath, out Type row), row);

        /// <summary>Writes the table file, scrambled as ResDataModule.GetBytes undoes it.</summary>
        public static void Write(string jsonPath, string binPath)
        {
            // EncryptBin is given only the path, so the plain bytes have to be on disk first.
            File.WriteAllBytes(binPath, Bytes(jsonPath, out _));
            ResDataModule.EncryptBin(binPath);
        }

        // Header and records, checked by loading them back.
        static byte[] Bytes(string jsonPath, out Type row)
        {
            string file = Path.GetFileName(jsonPath);
            JsonDocument doc;
            try { doc = JsonDocument.Parse(File.ReadAllBytes(jsonPath)); }
            catch (JsonException e) { throw new InvalidDataException(file + ": " + e.Message); }
            // The JsonElements used by Bytes are valid only while the document lives, so it is
            // disposed only after the bytes are built.
            using (doc) return Bytes(doc.RootElement, file, jsonPath, out row);
        }

        static byte[] Bytes(JsonElement root, string file, string jsonPath, out Type row)
        {
            // Without a "row" property the file name names the class: CityConfig.json gives
            // CityConfig, which, having no dot, becomes RESINFO.CityConfig in the assembly holding
            // ResDataModule.
            string name = root.TryGetProperty("row", out JsonElement r) ? r.GetString() : Path.GetFileNameWithoutExtension(jsonPath);
            row = typeof(ResDataModule).Assembly.GetType(name.Contains('.') ? name : "RESINFO." + name)
                ?? throw new InvalidDataException(file + ": no row class " + name);
            var (size, leaves) = Layout(row, file);
            // A source without "rows" gives a four-byte file whose header count is zero.
            JsonElement[] rows = root.TryGetProperty("rows", out JsonElement rs) ? rs.EnumerateArray().ToArray() : new JsonElement[0];

            // The header is saved with endian conversion off, as Load reads it, and only its first
            // four bytes are kept; records follow at 4 + i * size, so with 20-byte records, row 2
            // starts at byte 44.
            var head = new TdrWriteBuf(4);
            head.disableEndian();
            new TResHeadAll { mHead = { iCount = rows.Length } }.save(ref head);
            byte[] data = new byte[4 + rows.Length * size];
            Buffer.BlockCopy(head.getBeginPtr(), 0, data, 0, 4);
            var written = new List<Dictionary<string, ulong>>();
            for (int i = 0; i < rows.Length; i++)
            {
                var values = new Dictionary<string, ulong>();
                Put(rows[i], row, "", values, file + " row " + i);
                // Each leaf is stored little-endian over Width bytes at its offset, so a uint
                // 0x01020304 at offset 8 of row 0 becomes 04 03 02 01 at bytes 12 to 15. A path
                // missing from the layout fails the row; examples are a string's terminator past
                // its byte array or an array element past the length load reads.
                foreach (var (path, bits) in values)
                    for (int j = 0, width = Width(leaves.TryGetValue(path, out var leaf) ? leaf.type
                        : throw new InvalidDataException(file + " row " + i + ": " + row.Name + "." + path + " is not read by load (longer than the field?)")); j < width; j++)
                        data[4 + i * size + leaf.offset + j] = (byte)(bits >> (8 * j));
                written.Add(values);
            }

            // Loading the finished bytes back catches values that load does not return as written.
            // One case is two leaves read from the same bytes, where the later write overwrites
            // the earlier one.
            object[] back = Load(data, row);
            for (int i = 0; i < rows.Length; i++)
            {
                // Only the paths that were written are compared, each against the low Width bytes
                // of its written bits.
                var got = Flatten(back[i]).ToDictionary(l => l.path, l => l.bits);
                foreach (var (path, bits) in written[i])
                    if (got[path] != (bits & Mask(leaves[path].type)))
                        throw new InvalidDataException(file + " row " + i + ": " + path + " does not load back as written");
            }
            return data;
        }

        // JSON values to leaf paths (a.b[2].c) and their bits, checked against the row class's fields.
        static void Put(JsonElement v, Type t, string path, Dictionary<string, ulong> values, string where)
        {
            // A null leaves the field's bytes at zero.
            if (v.ValueKind == JsonValueKind.Null) return;
            if (t == typeof(byte[]) && v.ValueKind == JsonValueKind.String)
            {
                // A string for a byte array is stored as UTF-8 followed by a zero, so "Town" fills
                // [0] to [3] and puts 0 at [4].
                byte[] s = Encoding.UTF8.GetBytes(v.GetString());
                for (int i = 0; i < s.Length; i++) values[path + "[" + i + "]"] = s[i];
                values[path + "[" + s.Length + "]"] = 0;
            }
            else if (t.IsArray)
            {
                int i = 0;
                foreach (JsonElement e in v.EnumerateArray()) Put(e, t.GetElementType(), path + "[" + i++ + "]", values, where);
            }
            else if (t.IsPrimitive || t.IsEnum)
            {
                try
                {
                    // A JSON string or raw number is parsed with the invariant culture into the
                    // field's type, or into an enum's underlying type. So 1.5 for an int, or 300
                    // for a byte, is reported as a data error instead of being cut.
                    object o = Convert.ChangeType(v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText(), t.IsEnum ? Enum.GetUnderlyingType(t) : t, CultureInfo.InvariantCulture);
                    values[path] = Bits(o);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    throw new InvalidDataException(where + ": " + path + ": " + e.Message);
                }
            }
            else
            {
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    // Only public instance fields can be named, the same ones Flatten walks.
                    FieldInfo f = t.GetField(p.Name, BindingFlags.Public | BindingFlags.Instance)
                        ?? throw new InvalidDataException(where + ": " + t.Name + " has no field " + p.Name);
                    Put(p.Value, f.FieldType, path.Length == 0 ? p.Name : path + "." + p.Name, values, where);
                }
            }
        }

        /// <summary>
        /// Where load reads each leaf of a record: loads of a zero buffer and of an all-ones buffer tell the
        /// leaves that load fills (and the record size); three loads of buffers whose byte k holds byte p
        /// of k tell from which offset each byte of a leaf came. Any difference in size, or a leaf whose
        /// bytes don't come from consecutive offsets, means the layout is not fixed.
        /// </summary>
        static (int size, Dictionary<string, (Type type, int offset)> leaves) Layout(Type row, string file)
        {
            // The lock keeps two callers from probing the same class at once or writing the cache
            // together.
            lock (layouts)
            {
                if (layouts.TryGetValue(row, out var known)) return known;
                var probes = new List<(string path, Type type, ulong bits)[]>();
                int size = -1;
                // Pass -2 reads a zero buffer and pass -1 an all-0xFF one. Passes 0 to 2 fill byte
                // k with byte p of k, so offset 0x012345 holds 0x45, 0x23 and 0x01 in turn, and
                // three bytes cover every offset below ProbeSize.
                for (int pass = -2; pass < 3; pass++)
                {
                    // After the first pass the buffer is exactly one record long, and every later
                    // load must use that many bytes.
                    byte[] buf = new byte[size < 0 ? ProbeSize : size];
                    for (int k = 0; k < buf.Length && pass != -2; k++) buf[k] = pass == -1 ? (byte)0xFF : (byte)(k >> (8 * pass));
                    var rd = new TdrReadBuf(ref buf, buf.Length);
                    rd.disableEndian();
                    object o = Activator.CreateInstance(row);
                    // load gets 0 as its uint argument and must return TDR_NO_ERROR on every
                    // probe.
                    if (!TdrError.ErrorType.TDR_NO_ERROR.Equals(LoadMethod(row).Invoke(o, new object[] { rd, 0u }))
                        || size >= 0 && rd.getUsedSize() != size)
                        throw new InvalidDataException(file + ": " + row.Name + ".load does not read a fixed layout");
                    size = rd.getUsedSize();
                    probes.Add(Flatten(o).ToArray());
                }
                var leaves = new Dictionary<string, (Type type, int offset)>();
                for (int i = 0; i < probes[0].Length; i++)
                {
                    var (path, type, zero) = probes[0][i];
                    // A leaf that reads the same from the zero and all-ones buffers is not filled
                    // by load, so it gets no offset and any value written to it fails.
                    if (probes[1][i].bits == zero) continue;
                    int width = Width(type), offset = -1;
                    for (int j = 0; j < width; j++)
                    {
                        int at = 0;
                        // Byte j of the leaf in the three counting probes rebuilds the offset it
                        // came from: 0x05, 0x01 and 0x00 give 0x105.
                        for (int p = 0; p < 3; p++) at |= (int)((probes[2 + p][i].bits >> (8 * j)) & 0xFF) << (8 * p);
                        if (j == 0) offset = at;
                        // The leaf's bytes must come from consecutive offsets in little-endian
                        // order, and the all-ones load must set every bit of its width.
                        if (at != offset + j || probes[1][i].bits != Mask(type))
                            throw new InvalidDataException(file + ": " + row.Name + ".load does not read " + path + " from one place");
                    }
                    leaves[path] = (type, offset);
                }
                return layouts[row] = (size, leaves);
            }
        }

        static object[] Load(byte[] data, Type row)
        {
            var rd = new TdrReadBuf(ref data, data.Length);
            rd.disableEndian();
            var head = new TResHeadAll();
            head.load(ref rd);
            // The cast to object[] needs the row class to be a reference type; an array of a
            // struct would not cast.
            var rows = (object[])Array.CreateInstance(row, head.mHead.iCount);
            MethodInfo load = LoadMethod(row);
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = Activator.CreateInstance(row);
                // Rows are read in turn from the one buffer after the header, each load going on
                // where the previous one stopped.
                load.Invoke(rows[i], new object[] { rd, 0u });
            }
            return rows;
        }

        /// <summary>
        /// Layout and Load both find load by this exact signature, load(ref TdrReadBuf, uint).
        /// </summary>
        static MethodInfo LoadMethod(Type row) => row.GetMethod("load", new[] { typeof(TdrReadBuf).MakeByRefType(), typeof(uint) })
            ?? throw new InvalidDataException(row.Name + " has no load(ref TdrReadBuf, uint)");

        // Every number in a row, with its path, in field order.
        static IEnumerable<(string path, Type type, ulong bits)> Flatten(object o, string prefix = "")
        {
            // Leaves come out in the order reflection lists the fields, and Layout pairs the five
            // probe objects' leaves by that index.
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(o);
                string path = prefix + f.Name;
                if (v is Array a)
                {
                    for (int i = 0; i < a.Length; i++)
                        foreach (var leaf in Leaves(a.GetValue(i), f.FieldType.GetElementType(), path + "[" + i + "]")) yield return leaf;
                }
                else foreach (var leaf in Leaves(v, f.FieldType, path)) yield return leaf;
            }
        }

        static IEnumerable<(string, Type, ulong)> Leaves(object v, Type t, string path)
        {
            if (t.IsPrimitive || t.IsEnum) return new[] { (path, t, Bits(v)) };
            // A nested class object recurses with a dot in the path, while strings and null
            // references add no leaves.
            return v != null && t.IsClass && t != typeof(string) ? Flatten(v, path + ".") : Enumerable.Empty<(string, Type, ulong)>();
        }

        static int Width(Type t) => Marshal.SizeOf(t.IsEnum ? Enum.GetUnderlyingType(t) : t);
        /// <summary>
        /// Eight-byte types get all ones directly, because C# shifts a ulong by 64 as by 0, which
        /// would make the mask zero.
        /// </summary>
        static ulong Mask(Type t) => Width(t) == 8 ? ulong.MaxValue : (1UL << (8 * Width(t))) - 1;

        /// <summary>
        /// Signed values become the unsigned type of the same width, so a short -2 gives 0xFFFE
        /// rather than a sign-extended 64-bit value. Floats keep their bit pattern.
        /// </summary>
        static ulong Bits(object v) => v switch
        {
            float f => BitConverter.SingleToUInt32Bits(f),
            double d => BitConverter.DoubleToUInt64Bits(d),
            Enum e => Bits(Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()))),
            sbyte s => (byte)s,
            short s => (ushort)s,
            int i => (uint)i,
            long l => (ulong)l,
            _ => Convert.ToUInt64(v),
        };
    }
}
