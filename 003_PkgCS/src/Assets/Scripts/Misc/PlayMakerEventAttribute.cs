using System;
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HutongGames.PlayMaker;

namespace Assets.Scripts.Misc
{
    /// <summary>
    /// Declares a PlayMaker event on a component class. The event is added to every
    /// PlayMaker FSM on the component's game object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class PlayMakerEventAttribute : Attribute
    {
        protected FsmEvent mEvent;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strEvt">Name of the PlayMaker event.</param>
        public PlayMakerEventAttribute(string strEvt)
        {
            // Each attribute instance owns one FsmEvent, and that same object is inserted into
            // every FSM that lacks the event.
            mEvent = new FsmEvent(strEvt);
        }

        /// <summary>
        /// This function examines any and all attributes in this namespace
        /// and performs the appropriate operations based on the attributes set for the
        /// specified component.
        /// </summary>
        /// <param name="component"></param>
        public static void AddEventsToPlaymaker(Component component)
        {
            Type componentType = component.GetType();
            PlayMakerFSM[] playmakerFSMs = component.gameObject.GetComponents<PlayMakerFSM>();
            foreach (var fsm in playmakerFSMs)
            {
                Fsm currentFsm = fsm.Fsm;

                // reflect on this class looking for any attributes we recognize and handle
                // add any custom events to the FSM
                var eventAttrs = componentType.GetCustomAttributes(typeof(PlayMakerEventAttribute), true);
                // Inherited attributes are included, and AllowMultiple lets one class declare
                // several events; each FSM on the game object is processed independently.
                foreach (PlayMakerEventAttribute attr in eventAttrs)                   
                    
                {
                    // only add the event if it's not already in the list
                    var currentFsmEvents = new List<FsmEvent>(currentFsm.Events);
                    // The list is rebuilt from the current array on every attribute, so events
                    // added earlier in this loop are seen and duplicates by name are skipped; an
                    // FSM that already declares the event keeps its own instance.
                    if (!FsmEvent.EventListContainsEvent(currentFsmEvents, attr.Event.Name))
                    {
                        currentFsmEvents.Add(attr.Event);
                        // Events is an array, so the grown list must be written back as a new
                        // array for the addition to take effect.
                        currentFsm.Events = currentFsmEvents.ToArray();

                        // if this is a GameEventToPlayMakerEventAttribute then look for additional event params to add
                        if (attr.GetType() == typeof(GameEventToPlayMakerEventAttribute))
                            ((GameEventToPlayMakerEventAttribute)attr).AddEventParamsToFsm(currentFsm);
                    }
                }
            }
        }

        /// <summary>
        /// The PlayMaker event declared by this attribute.
        /// </summary>
        public FsmEvent Event { get { return mEvent; } }
    }
    
    /// <summary>
    /// This game event to playmaker will convert the event params into PlayMaker package.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class GameEventToPlayMakerEventAttribute : PlayMakerEventAttribute
    {
        protected GameEventType mEventType;
        protected Type mEventParamType = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="gameEvtType">Game event whose name becomes the PlayMaker event.</param>

        public GameEventToPlayMakerEventAttribute(GameEventType gameEvtType):base(gameEvtType.ToString()) 
        {
            mEventType = gameEvtType;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="gameEvtType">PlaymakerEvt</param>
        /// <param name="parmType">Event "data"</param>
        public GameEventToPlayMakerEventAttribute(GameEventType gameEvtType, Type parmType):base(gameEvtType.ToString())
        {
            mEventType = gameEvtType;
            mEventParamType = parmType;
        }

        /// <summary>
        /// Game event params(key pairs) array to the FSM
        /// </summary>
        /// <param name="fsm">Target FSM</param>
        public void AddEventParamsToFsm(Fsm fsm)
        {
            // An FSM without a variable set gets an empty one so local params have a target.
            if (fsm.Variables == null)
            {
                fsm.Variables = new FsmVariables ();
            }
            var targetVariables = fsm.Variables;
            
            FsmVariables globalVariables = FsmVariables.GlobalVariables;

            // With the one-argument constructor no param type is set and nothing is registered.
            if (mEventParamType != null)
            {
                // Only public fields are scanned, and only attributes declared directly on each
                // field; a field with several PlayMakerParamDataAttribute entries registers each
                // one.
                var fields = mEventParamType.GetFields();
                foreach (var fieldInfo in fields)
                {
                    var attrs = fieldInfo.GetCustomAttributes(typeof(PlayMakerParamDataAttribute), false);
                    foreach (PlayMakerParamDataAttribute attr in attrs)
                    {
                        // Global params go into the shared FsmVariables.GlobalVariables, so every
                        // FSM sees them; local params go only into this FSM.
                        if (!attr.IsGlobal)
                        {
                            PlayMakerParamAttribute.AddNameParamToFsmVariables(targetVariables, attr.ParamName, attr.ParamType, null);
                        }
                        else
                        {
                            PlayMakerParamAttribute.AddNameParamToFsmVariables(globalVariables, attr.ParamName, attr.ParamType, null);
                        }
                    }
                }
            }
        }

        public GameEventType EventType { get { return mEventType; } }

        public Type EventParamType { get { return mEventParamType; } }
    }
}
