using System;

namespace Assets.Scripts.Misc
{
    /// <summary>
    /// Marks a field of a game event's data as a PlayMaker variable: its name, its type, and
    /// whether it goes into the global variables or those of the FSM.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class PlayMakerParamDataAttribute : Attribute
    {
        public string ParamName { get; private set; }
        public Type ParamType { get; private set; }
        public bool IsGlobal { get; private set; }

        public PlayMakerParamDataAttribute(string paramName, Type paramType, bool isGlobal = false)
        {
            ParamName = paramName;
            ParamType = paramType;
            IsGlobal = isGlobal;
        }
    }
}
