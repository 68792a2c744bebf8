// Stand-in for PlayMaker: the saved form of a state machine, as a prefab holds it (states by name, each action as its
// type and field values, the transitions), turned into states and actions when the machine starts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace HutongGames.PlayMaker
{
    /// <summary>
    /// Unlike PlayMaker, whose FsmTemplate is a ScriptableObject asset holding a whole Fsm, this
    /// keeps states, actions and transitions as names and strings, and Build makes new FsmState and
    /// action objects from them.
    /// </summary>
    [Serializable]
    public sealed class FsmTemplate
    {
        public string startState;
        public FsmStateTemplate[] states;

        internal void Build(Fsm fsm)
        {
            fsm.StartState = startState;
            fsm.States = (states ?? new FsmStateTemplate[0]).Select(s => new FsmState
            {
                Name = s.name,
                Actions = (s.actions ?? new FsmActionTemplate[0]).Select(a => a.Build()).ToArray(),
                Transitions = (s.transitions ?? new FsmTransitionTemplate[0]).Select(t => new FsmTransition { FsmEvent = new FsmEvent(t.fsmEvent), ToState = t.toState }).ToArray(),
            }).ToArray();
        }
    }

    [Serializable]
    public sealed class FsmStateTemplate
    {
        public string name;
        public FsmActionTemplate[] actions;
        public FsmTransitionTemplate[] transitions;
    }

    [Serializable]
    public sealed class FsmTransitionTemplate
    {
        public string fsmEvent;
        public string toState;
    }

    // An action by its class name, with "field=value" settings over the defaults that Reset gives it.
    [Serializable]
    public sealed class FsmActionTemplate
    {
        public string type;
        public string[] fields;

        internal FsmStateAction Build()
        {
            Type t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(x => typeof(FsmStateAction).IsAssignableFrom(x) && !x.IsAbstract && (x.Name == type || x.FullName == type))
                ?? throw new ArgumentException("no PlayMaker action " + type);
            var action = (FsmStateAction)Activator.CreateInstance(t);
            action.Reset();
            foreach (string f in fields ?? new string[0])
            {
                int eq = f.IndexOf('=');
                FieldInfo field = t.GetField(f.Substring(0, eq), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?? throw new ArgumentException(type + " has no field " + f.Substring(0, eq));
                field.SetValue(action, Value(field.FieldType, f.Substring(eq + 1)));
            }
            return action;
        }

        static object Value(Type t, string s)
        {
            if (t == typeof(FsmEvent)) return new FsmEvent(s);
            if (t == typeof(FsmString)) return new FsmString { Value = s };
            if (t == typeof(FsmBool)) return new FsmBool { Value = bool.Parse(s) };
            if (t == typeof(FsmInt)) return new FsmInt { Value = int.Parse(s, CultureInfo.InvariantCulture) };
            if (t == typeof(FsmFloat)) return new FsmFloat { Value = float.Parse(s, CultureInfo.InvariantCulture) };
            return t.IsEnum ? Enum.Parse(t, s) : Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
    }
}
