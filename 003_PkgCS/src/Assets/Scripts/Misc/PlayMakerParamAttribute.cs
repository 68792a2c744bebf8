using System;
using HutongGames.PlayMaker;
using UnityEngine;

namespace Assets.Scripts.Misc
{
    /// <summary>
    /// Adds named variables to a PlayMaker variable set.
    /// </summary>
    public static class PlayMakerParamAttribute
    {
        /// <summary>
        /// Adds a variable of the PlayMaker kind that holds type (bool, int, float, string,
        /// Vector3, Color), set to value (or the default), unless one of that name is there.
        /// </summary>
        public static void AddNameParamToFsmVariables(FsmVariables variables, string name, Type type, object value)
        {
            if (type == typeof(bool))
                variables.BoolVariables = Add(variables.BoolVariables, new FsmBool { Name = name, Value = value != null && (bool)value });
            else if (type == typeof(int))
                variables.IntVariables = Add(variables.IntVariables, new FsmInt { Name = name, Value = value != null ? (int)value : 0 });
            else if (type == typeof(float))
                variables.FloatVariables = Add(variables.FloatVariables, new FsmFloat { Name = name, Value = value != null ? (float)value : 0f });
            else if (type == typeof(string))
                variables.StringVariables = Add(variables.StringVariables, new FsmString { Name = name, Value = (string)value });
            else if (type == typeof(Vector3))
                variables.Vector3Variables = Add(variables.Vector3Variables, new FsmVector3 { Name = name, Value = value != null ? (Vector3)value : Vector3.zero });
            else if (type == typeof(Color))
                variables.ColorVariables = Add(variables.ColorVariables, new FsmColor { Name = name, Value = value != null ? (Color)value : Color.white });
        }

        static T[] Add<T>(T[] array, T variable) where T : NamedVariable
        {
            if (Array.Exists(array, v => v.Name == variable.Name))
                return array;
            T[] result = new T[array.Length + 1];
            array.CopyTo(result, 0);
            result[array.Length] = variable;
            return result;
        }
    }
}
