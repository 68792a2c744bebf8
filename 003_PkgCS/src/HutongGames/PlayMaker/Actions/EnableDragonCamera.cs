/*
 * PlayMaker action that turns camera dragging on or off through CameraCtr for a named drag box. It
 * falls back to "dragbox_1" when DragboxName is unset or empty. It sends finishEvent but never
 * calls Finish, so without that event the state does not move on.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    //镜头拖动启用或禁用
    public class EnableDragonCamera : FsmStateAction
    {

        [RequiredField]
        [TooltipAttribute("true 启用镜头拖动    false 禁用镜头拖动")]
        public FsmBool enable;

        [TooltipAttribute("dragbox name")]
        public FsmString DragboxName;

        [TooltipAttribute("Event to send if the angle to target is less than the Finish Tolerance.")]
        public FsmEvent finishEvent;

        public override void Reset()
        {
            // enable starts null and must be set because it is read directly; DragboxName is left
            // as it was.
            enable = null;
            finishEvent = null;
        }

        public override void OnEnter()
        {
            string dragboxname = "dragbox_1";
            if (DragboxName != null && !string.IsNullOrEmpty(DragboxName.Value))
            {
                dragboxname = DragboxName.Value;
            }
            CameraCtr.EnableCameraDrag(enable.Value, dragboxname);

            if (finishEvent != null)
            {
                base.Fsm.Event(finishEvent);
            }
        }
    }
}
