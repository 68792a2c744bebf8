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
            GameObject obj1 = GameObject.Find(Path1.Value);
            GameObject obj2 = GameObject.Find(Path2.Value);

            // If either path finds nothing, no effect is loaded, but the action still finishes.
            if (obj1 != null && obj2 != null)
            {
                SingletonObj<ResManager>.Get().LoadResObject(EffectName.Value, delegate(ResBundle bundle)
                {
                    ResBundle a1 = bundle;
                    // A cached effect is reused and its bundle is not passed to Init. Only a new
                    // effect is given the loaded bundle.
                    ResEffect a = bundle.GetCachObj(EffectName.Value) as ResEffect;
                    if (null == a)
                        a = new ResEffect(EffectName.Value);
                    else
                        a1 = null;
                    a.Init(a1, new Vector3(1, 1, 1));
                    if (a._obj!=null)
                    {
                        a._obj.SetActive(true);
                        LinkEffectBase b = a._obj.GetComponent<LinkEffectBase>();
                        if (b == null)
                            b = a._obj.AddComponent<LinkEffectBase>();

                        b.StartEffect(EffectTime.Value, obj1, obj2);
                        
                    }

                }, true);
            }

            // The action finishes without waiting for the asynchronous load, so the effect may
            // show up after the next state has begun.
            Finish();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
        
    }
}
