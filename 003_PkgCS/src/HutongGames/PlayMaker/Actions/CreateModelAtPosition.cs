/*
 * PlayMaker action that loads a mesh by ModelName, places it with ModelPostion, ModelScale and
 * ModelRotation, and plays ActionName followed by idle. Finish and FinishEvent are called inside
 * the Util.LoadMesh callback rather than in OnEnter. The state therefore stays on this action
 * until the load returns, whether or not it succeeds.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class CreateModelAtPosition : FsmStateAction
    {
        [TooltipAttribute("模型名")]
        public FsmString ModelName;
        [TooltipAttribute("位置")]
        public FsmVector3 ModelPostion;
        [TooltipAttribute("缩放")]
        public FsmVector3 ModelScale;
        [TooltipAttribute("旋转角度")]
        public FsmVector3 ModelRotation;

        [TooltipAttribute("模型出生动作")]
        public FsmString ActionName;

        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            ModelName = null;
            ModelPostion = null;
            ActionName = null;
            // The birth clip defaults to "born" and the scale to one.
            ActionName = "born";
            ModelScale = new Vector3(1, 1, 1);
            // ModelPostion and ModelRotation start null and must be set before the action runs.
            ModelRotation = null;
            FinishEvent = null;
        }

        public override void OnEnter()
        {
            DoIsPlaying();
        }

        public override void OnUpdate()
        {
        }

        private void DoIsPlaying()
        {
            // info carries unit scale and zero rotation; the configured scale and rotation are
            // applied to the object only after loading.
            MeshToUIInfo info = new MeshToUIInfo();
            info.postion = ModelPostion.Value;
            info.rotation = Quaternion.Euler(Vector3.zero);
            info.scale = new Vector3(1,1,1);
            info.meshName = ModelName.Value;

            Util.LoadMesh(info, delegate (ResMeshObj mesh, MeshToUIInfo _info)
            {
                // If loading fails and returns null, the action still finishes so the state does
                // not stay here.
                if (_info == null || null == mesh)
                {
                    Finish();
                    if (FinishEvent != null)
                        Fsm.Event(FinishEvent);
                    return;
                }
                _info.mesh = mesh;
                // An invalid mesh gets no transform or animation, but the action still finishes
                // below.
                if (mesh.IsValid())
                {
                    mesh._obj.name = ModelName.Value;
                    // NGUITools.SetLayer moves the object and all its children to the Default
                    // layer.
                    NGUITools.SetLayer(mesh._obj, LayerMask.NameToLayer("Default"));
                    mesh._obj.transform.position = ModelPostion.Value;
                    mesh._obj.transform.localScale = ModelScale.Value;
                    // Rotation is taken as Euler degrees; for example, (0, 90, 0) turns the model
                    // a quarter turn about Y.
                    mesh._obj.transform.localRotation = Quaternion.Euler(ModelRotation.Value);
                    mesh._obj.SetActive(true);

                    Animation animation = mesh._obj.GetComponentInChildren<Animation>();
                    if (animation != null)
                    {
                        // The birth clip plays only if the model has it, and idle is queued to
                        // start after it ends. Without that clip, no animation is started.
                        if (animation.GetClip(ActionName.Value) != null)
                        {
                            animation.Play(ActionName.Value, PlayMode.StopAll);
                            animation.PlayQueued("idle", QueueMode.CompleteOthers);
                        }
                    }
                }
                
                Finish();
                if (FinishEvent != null)
                    Fsm.Event(FinishEvent);
            });
        }
    }
}
