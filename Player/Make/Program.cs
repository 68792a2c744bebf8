using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;

namespace Make
{
    /// <summary>
    /// Turns the Player's sources into the files the game reads: Assets/&lt;folder&gt;/&lt;name&gt;.json into
    /// assetres/android/&lt;folder&gt;/&lt;name&gt;.assetbundle (gzipped where the game gunzips) and
    /// Tables/&lt;File&gt;.json into Databin/&lt;File&gt;.bin. Usage: Make PLAYER_DIR OUT_DIR.
    /// </summary>
    public static class Program
    {
        // The folders that the game reads through ResManager.LoadResObjectImmediate, which gunzips.
        static readonly string[] Gzipped = { "ui", "playmakers", "texture", "trajectory" };

        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Make PLAYER_DIR OUT_DIR");
                return 2;
            }
            try
            {
                Run(args[0], args[1]);
                return 0;
            }
            catch (Exception e) when (e is InvalidDataException || e is IOException)
            {
                Console.Error.WriteLine("Make: error: " + e.Message);
                return 1;
            }
        }

        public static void Run(string playerDir, string outDir)
        {
            WriteTables(playerDir, outDir);
            // The check builds the views' scripts, whose constructors may read the settings and tables as in the Player.
            foreach ((string name, string dir) in new[] { ("GAME_RESOURCES_PATH", Path.Combine(playerDir, "Resources")), ("GAME_STREAMING_ASSETS_PATH", outDir) })
                Environment.SetEnvironmentVariable(name, Environment.GetEnvironmentVariable(name) ?? Path.GetFullPath(dir));
            string assets = Path.Combine(playerDir, "Assets");
            if (Directory.Exists(assets))
                foreach (string src in Directory.EnumerateFiles(assets, "*.json", SearchOption.AllDirectories).OrderBy(s => s, StringComparer.Ordinal))
                {
                    string rel = Path.GetRelativePath(assets, src);
                    Check(rel, File.ReadAllBytes(src));
                    WriteAsset(playerDir, rel, outDir);
                }
        }

        /// <summary>Tables/&lt;File&gt;.json into Databin/&lt;File&gt;.bin.</summary>
        public static void WriteTables(string playerDir, string outDir)
        {
            string tables = Path.Combine(playerDir, "Tables");
            if (Directory.Exists(tables))
                foreach (string src in Directory.EnumerateFiles(tables, "*.json").OrderBy(s => s, StringComparer.Ordinal))
                {
                    Directory.CreateDirectory(Path.Combine(outDir, "Databin"));
                    Tables.Write(src, Path.Combine(outDir, "Databin", Path.GetFileNameWithoutExtension(src) + ".bin"));
                }
        }

        /// <summary>One Assets/&lt;folder&gt;/&lt;name&gt;.json (rel) into its bundle, gzipped where the game gunzips.</summary>
        public static void WriteAsset(string playerDir, string rel, string outDir)
        {
            byte[] data = File.ReadAllBytes(Path.Combine(playerDir, "Assets", rel));
            string dest = Path.Combine(outDir, "assetres", "android", Path.ChangeExtension(rel, ".assetbundle"));
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            using FileStream file = File.Create(dest);
            if (Gzipped.Contains(rel.Split(Path.DirectorySeparatorChar)[0]))
                using (var gzip = new GZipStream(file, CompressionLevel.Optimal)) gzip.Write(data);
            else
                file.Write(data);
        }

        // Opens the bundle with the engine stand-in's own reader; whatever it reports (bad JSON, unknown
        // types, fields or paths) fails the build.
        static void Check(string rel, byte[] data)
        {
            string errors = "";
            Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors += "\nMake: error: " + rel + ": " + text; });
            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(data);
            Application.RegisterLogCallback(null);
            if (bundle == null || errors.Length > 0) throw new InvalidDataException(rel + ": not a valid bundle" + errors);
            bundle.Unload(true);
        }
    }
}
