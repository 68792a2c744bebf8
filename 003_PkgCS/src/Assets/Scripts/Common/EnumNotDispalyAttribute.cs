/*
 * Declares two attributes for fields, each allowed once per field and not inherited: an empty
 * marker, and one holding a display name plus an optional description and an optional regex
 * string.
 */
using UnityEngine;

namespace Assets.Scripts.Common
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class EnumNotDispalyAttribute : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class DisplayInfoAttribute : System.Attribute
    {
        public string Name;
        public string Desc;
        public string MatchRegex;
        public DisplayInfoAttribute (string name, string desc = null, string matchRegex = null)
        {
            Name = name; Desc = desc; MatchRegex = matchRegex;
        }
    }
}
