/*
 * Stores one on/off flag as text: Build writes bool.ToString ("True"/"False"), and Parse reads it
 * back with Convert.ToBoolean, which throws FormatException on other text.
 */
using System;

namespace GameRes.Common
{
    public class NetConnectionFile
    {
        public string Text { get; private set; }
        public bool Enable;

        public void Build(bool enable)
        {
            Text = enable.ToString();
            Parse(Text);
        }

        public void Parse(string text)
        {
            Enable = Convert.ToBoolean(text);
            Text = text;
        }
    }
}
