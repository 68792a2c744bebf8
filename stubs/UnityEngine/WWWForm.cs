// Stand-in for the Unity engine (UnityEngine): WWWForm, the fields of an HTTP POST (sent URL-encoded).
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

        internal HttpContent ToContent() => new FormUrlEncodedContent(fields);
    }
}
