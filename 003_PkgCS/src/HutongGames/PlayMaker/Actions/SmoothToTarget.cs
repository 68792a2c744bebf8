/*
 * Moves the main camera with a TweenPosition to a point in front of and above a named target,
 * pausing camera shake while it moves. On enter the target is found with GameObject.Find using
 * targetPatch. The shake flag on CameraCtr is turned off before the tween and turned back on in
 * OnTweenFinish. finishEvent is sent immediately on enter, not when the tween ends, so the state
 * machine can move on while the camera is still moving.
 */
using UnityEngine;
namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GameObject)]
    [Tooltip("Smoothly Rotates a Game Object so its forward vector points at a Target. The target can be defined as a Game Object or a world Position. If you specify both, then the position will be used as a local offset from the object's position.")]
    public class SmoothToTarget : FsmStateAction
    {
        [Tooltip("目标路径")]     
        public FsmString targetPatch;
        [Tooltip("起始点")]    
        public FsmVector3 startPosition;
        [Tooltip("偏移：目标方向是的偏移")]    
        public FsmFloat offSetX;
        [Tooltip("偏移：高度")]    
        public FsmFloat offSetY;
        [Tooltip("时间")]    
        public FsmFloat time;
        [Tooltip("如果勾选表示目标是场景内的BOSS怪 只有在远征关卡的BOSS关才起效")]    
        public FsmBool IsBoss;
        [Tooltip("Event to send if the angle to target is less than the Finish Tolerance.")]
        public FsmEvent finishEvent;
        private GameObject CamObj;
        private GameObject target;
        private CameraCtr cameraCtr;
        public override void Reset()
        {
            targetPatch = null;
            finishEvent = null;
            startPosition = null;
            offSetX = 7.0f;
            offSetY = 10.0f;
        }

        public override void OnEnter()
        {
            CamObj = Camera.main.gameObject;
            target = GameObject.Find(targetPatch.Value);
            if (target != null && CamObj != null)
            {
                // TransformPoint applies the target's rotation and scale, and the height is then
                // added in world space. Example: a target at the origin facing +Z with unit scale,
                // offSetX 7 and offSetY 10, gives a destination of (0, 10, 7).
                Vector3 targetPos = target.transform.TransformPoint(Vector3.forward * offSetX.Value);
                Vector3 to = new Vector3(targetPos.x, targetPos.y+offSetY.Value, targetPos.z);
                cameraCtr = CamObj.GetComponent<CameraCtr>();
                if (cameraCtr != null)
                    cameraCtr.isShakeCameraEnabel = false;
                TweenPosition target_tween = TweenPosition.Begin(CamObj, time.Value, to, true);
                if (startPosition != null)
                    target_tween.from = startPosition.Value;
                // Disabling, rewinding and re-enabling makes the tween replay from its start,
                // including any from value just set.
                target_tween.enabled = false;
                target_tween.ResetToBeginning();
                target_tween.enabled = true;
                EventDelegate.Add(target_tween.onFinished, OnTweenFinish);
            }
            if (finishEvent != null)
            {
                Fsm.Event(finishEvent);
            }
        }
        void OnTweenFinish()
        {
            if (cameraCtr != null)
                cameraCtr.isShakeCameraEnabel = true;
        }

    }
}
