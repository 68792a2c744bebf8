/*
 * A game state whose entry starts an asynchronous load of the "testLevelScene" scene through the
 * ResourceLoader singleton, with an empty completion callback. Leaving it asks VD to destroy the
 * object of that name, then forces a garbage collection. Its other lifecycle hooks do nothing.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

namespace Assets.Scripts.Game.States
{
    public class TestLevelState : IState
    {
        public const string StateName = "TestLevelState";

        public void InitializeState()
        {

        }


        public void UninitializeState()
        {

        }

        public void OnStateEnter()
        {
			MonoSingleton<ResourceLoader>.Instance().LoadSceneAsync("testLevelScene", OnLoadCompleted);
        }


        public void OnStateLeave()
        {   
			MonoSingleton<VD>.Instance().DestoryObjectByName("testLevelScene");
			System.GC.Collect();
        }

        public void OnStateOverride()
        {
        }

        public void OnStateResume()
        {
        }
        public void OnUpdate()
        {
        }

        private void OnLoadCompleted()
        {
        }
    }
}
