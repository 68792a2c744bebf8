/*
 * Writes and reads an XML manifest that lists files with their size and MD5 hash. Build hashes
 * each given file and adds one "file" element per file under a "files" root, which also carries
 * the version, count, total size and a timestamp. Build then passes the finished text to Parse, so
 * building and loading end in the same state. Parse fills DicMD5 keyed by relative path, keeps the
 * total size and date in private fields, and stores the text in Text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace GameRes.Common
{
    public class MD5File
    {
        public MD5File()
        {
            DicMD5 = new Dictionary<string, MD5Element>();
        }

        public string Text { get; private set; }

        public Dictionary<string, MD5Element> DicMD5 { get; private set; }

        public void Build(List<string> filePaths, string version)
        {
            var xml = new XmlDocument();
            var root = xml.CreateElement("files");

            var allSize = 0;
            var count = 0;
            foreach (var path in filePaths)
            {
                var size = 0;
                var md5 = ComputeFileMd5(path, ref size);
                allSize += size;

                var element = xml.CreateElement("file");
                element.SetAttribute("path", ResCommon.GetAssetBuildInRelativePath(path));
                element.SetAttribute("size", size.ToString());
                element.SetAttribute("md5", md5);
                root.AppendChild(element);
                count++;
            }

            root.SetAttribute("version", version);
            root.SetAttribute("count", count.ToString());
            root.SetAttribute("allSize", allSize.ToString());
            // Current-culture formatting means the date text differs with the machine's locale
            // settings.
            root.SetAttribute("date", DateTime.Now.ToString(CultureInfo.CurrentCulture));
            xml.AppendChild(root);

            Text = xml.InnerXml;

            // Re-reading the built text fills DicMD5 from exactly what was written.
            Parse(Text);
        }

        public void Parse(string text)
        {
            var xml = new XmlDocument();
            xml.LoadXml(text);

            var root = xml.DocumentElement;
            if (root != null)
            {
                DicMD5.Clear();
                // Enumerating the root yields every child node; the cast below skips non-element
                // nodes such as comments or whitespace.
                foreach (var t in root)
                {
                    var element = t as XmlElement;
                    if (element != null)
                    {
                        var path = element.GetAttribute("path");
                        var md5 = element.GetAttribute("md5");
                        // A missing size attribute comes back as an empty string, and
                        // Convert.ToInt32 throws FormatException on that or on any non-numeric
                        // text.
                        var size = Convert.ToInt32(element.GetAttribute("size"));
                        var md5Element = new MD5Element
                                             {
                                                 _path = path,
                                                 _md5 = md5,
                                                 _size = size
                                             };

                        // Dictionary.Add throws on a repeated path, so a manifest with a duplicate
                        // entry fails partway and leaves DicMD5 partly filled.
                        DicMD5.Add(md5Element._path, md5Element);
                    }
                }
            }

            if (root != null)
            {
                _allSize = Convert.ToInt32(root.GetAttribute("allSize"));
                _date = root.GetAttribute("date");
            }

            Text = text;
        }

        private int _allSize;

        private string _date;

        /// <summary>
        /// The 16-byte hash becomes 32 uppercase hex characters: BitConverter gives "0A-1B-..." and
        /// the dashes are removed. The size is the stream length cast to int. FileMode.Open throws
        /// if the file is missing, and the finally block closes the stream if hashing fails.
        /// </summary>
        private static string ComputeFileMd5(string path, ref int size)
        {
            string md5;
            var fs = new FileStream(path, FileMode.Open);
            try
            {
                var md5Hash = MD5.Create();
                var data = md5Hash.ComputeHash(fs);
                md5 = BitConverter.ToString(data);
                md5 = md5.Replace("-", "");
                size = (int)fs.Length;
            }
            finally
            {
                fs.Close();
            }

            return md5;
        }
    }

    /// <summary>
    /// One manifest entry; its _path is also its key in DicMD5.
    /// </summary>
    public struct MD5Element
    {
        public string _path;

        public string _md5;

        public int _size;
    };
}
