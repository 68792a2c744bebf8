/*
 * PlayMaker action that looks up two scene objects by path. When both exist, it loads the named
 * effect through ResManager and starts a LinkEffectBase between them for EffectTime. The action
 * finishes and sends FinishEvent right after requesting the load, without waiting for the
 * callback.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class CreateLinkEffect : FsmStateAction
    {
        [TooltipAttribute("物体路径1")]
        public FsmString Path1;
        [TooltipAttribute("物体路径2")]
        public FsmString Path2;
        [TooltipAttribute("特效名")]
        public FsmString EffectName;

        [TooltipAttribute("时间")]
        public FsmInt EffectTime;

        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            Path1 = null;
            Path2 = null;
            EffectName = null;
            EffectTime = null;
            FinishEvent = null;
        }

        public override void OnEnter()
        {   
            GameObject fromObj = GameObject.Find(Path1.Value);
            GameObject toObj = GameObject.Find(Path2.Value);

            if (fromObj != null && toObj != null)
            {
                // If either object is missing, no effect is loaded, but the action still finishes
                // below.
                SingletonObj<ResManager>.Get().LoadResObject(EffectName.Value, delegate(ResBundle bundle)
                {
                    ResBundle initBundle = bundle;
                    // A cached effect is reused and gets a null bundle in Init, so only a newly
                    // created ResEffect is initialised from the loaded bundle.
                    ResEffect effect = bundle.GetCachObj(EffectName.Value) as ResEffect;
                    if (null == effect)
                        effect = new ResEffect(EffectName.Value);
                    else
                        initBundle = null;
                    effect.Init(initBundle, new Vector3(1, 1, 1));
                    if (effect._obj!=null)
                    {
                        effect._obj.SetActive(true);
                        LinkEffectBase linkEffect = effect._obj.GetComponent<LinkEffectBase>();
                        // Adds LinkEffectBase when the object lacks one, so StartEffect always has
                        // a component to run on.
                        if (linkEffect == null)
                            linkEffect = effect._obj.AddComponent<LinkEffectBase>();

                        linkEffect.StartEffect(EffectTime.Value, fromObj, toObj);
                        
                    }

                }, true);
            }

            // This runs before the load callback, so the next state may begin while the effect is
            // still loading.
            Finish();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
        
    }
}
