using System;
using System.IO;
using Assets.Scripts.Common;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Runs the game's Lua side (the tutorial scripts): one LuaState with the game's bindings,
    /// scripts read from the folder that GAME_LUA_PATH names (default: StreamingAssets/Lua).
    /// Before InitStart every call is a no-op.
    /// </summary>
    public class LuaManager : MonoSingleton<LuaManager>
    {
        private LuaState _lua;

        public static string LuaPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_LUA_PATH");
                return string.IsNullOrEmpty(path) ? Path.Combine(Application.streamingAssetsPath, "Lua") : path;
            }
        }

        public void InitStart()
        {
            if (_lua != null)
                return;
            _lua = new LuaState();
            LuaBinder.Bind(_lua);
            _lua.AddSearchPath(LuaPath);
        }

        public object[] DoFile(string fileName)
        {
            return _lua == null ? null : _lua.DoFile(fileName);
        }

        /// <summary>
        /// Calls the Lua function at a dotted path ("Mgr.Func"); null when it does not exist.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            LuaFunction func = _lua == null ? null : _lua.GetFunction(funcName);
            return func == null ? null : func.Call(args);
        }

        /// <summary>
        /// Tells the tutorial triggers that an event of the given type happened (a form opened, a
        /// button was clicked ...), with its parameters.
        /// </summary>
        public void TriggerTutorial(int eventType, long param1 = 0, long param2 = 0)
        {
            CallFunction("TutorialTriggerMgr.TriggerTutorial", eventType, param1, param2);
        }

        public void TriggerTutorial(TutorRequireType eventType, long param1 = 0)
        {
            TriggerTutorial((int)eventType, param1);
        }

        /// <summary>
        /// Ends the tutorial step that is showing.
        /// </summary>
        public void EndTutorial()
        {
            CallFunction("TutorialMgr.EndTutorial");
        }

        /// <summary>
        /// Advances the tutorial by one frame.
        /// </summary>
        public void UpdateTutorial()
        {
            CallFunction("TutorialMgr.Update", Time.deltaTime);
        }

        private void OnDestroy()
        {
            if (_lua != null)
                _lua.Dispose();
            _lua = null;
        }
    }
}
