// Stand-in for PlayMaker: the named variables that actions read (bool, int, float, string, vector, colour).
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class NamedVariable
    {
        /// <summary>
        /// Fsm and FsmTemplate here never bind a field to the FSM variable of this name, as
        /// PlayMaker does, so no value is shared.
        /// </summary>
        public string Name { get; set; }
    }

    public sealed class FsmBool : NamedVariable
    {
        public bool Value { get; set; }
        public static implicit operator FsmBool(bool value) => new FsmBool { Value = value };
    }

    public sealed class FsmInt : NamedVariable
    {
        public int Value { get; set; }
        public static implicit operator FsmInt(int value) => new FsmInt { Value = value };
    }

    public sealed class FsmFloat : NamedVariable
    {
        public float Value { get; set; }
        public static implicit operator FsmFloat(float value) => new FsmFloat { Value = value };
    }

    public sealed class FsmString : NamedVariable
    {
        public string Value { get; set; }
        public static implicit operator FsmString(string value) => new FsmString { Value = value };
    }

    public sealed class FsmVector3 : NamedVariable
    {
        public Vector3 Value { get; set; }
        public static implicit operator FsmVector3(Vector3 value) => new FsmVector3 { Value = value };
    }

    public sealed class FsmColor : NamedVariable
    {
        public Color Value { get; set; }
        public static implicit operator FsmColor(Color value) => new FsmColor { Value = value };
    }
}
