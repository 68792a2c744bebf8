/*
 * Holds a version record stored as "version|assetServerUrl" or
 * "version|assetServerUrl|apkServerUrl". Build writes that text and passes it to Parse, which
 * splits it into fields and turns the dotted version into integers.
 */
namespace GameRes.Common
{
    public class VersionFile
    {
        public int[] IntVersion { get; private set; }

        public string StrVersion { get; private set; }

        public string ServerUrl { get; private set; }

        public string Text { get; private set; }
        public string NewApkServerUrl { get; private set; }

        public void Build(string version, string assetServerUrl, string apkServerUrl)
        {
            // The third segment is written only when an APK server URL is given.
            Text = string.IsNullOrEmpty(apkServerUrl) ? 
                string.Format("{0}|{1}", version, assetServerUrl) : 
                string.Format("{0}|{1}|{2}",version, assetServerUrl, apkServerUrl);

            Parse(Text);
        }

        public void Parse(string text)
        {
            Text = text;

            // Text with no "|" throws IndexOutOfRangeException at strs[1]. With four or more
            // segments, NewApkServerUrl stays empty because the check wants exactly three.
            var strs = Text.Split('|');

            StrVersion = strs[0];
            ServerUrl = strs[1];

            NewApkServerUrl = strs.Length == 3? strs[2] : string.Empty;
            
            ParseVersion();
        }

        /// <summary>
        /// "1.2.10" becomes [1, 2, 10]. TryParse sets a part it cannot read to 0, so "1.2b" becomes
        /// [1, 0].
        /// </summary>
        private void ParseVersion()
        {
            var strs = StrVersion.Split('.');

            IntVersion = new int[strs.Length];

            for (var i = 0; i < strs.Length; i++)
            {
                int part;
                int.TryParse(strs[i], out part);

                IntVersion[i] = part;
            }
        }

    }
}
