/*
 * Shakes the camera's transform with random jitter around its starting position, and refreshes
 * level UI items on every update. ShakeCamera starts the shake coroutine only when shaking is
 * enabled and no shake is running. Clearing isShakeCameraEnabel, as BossCamera does during a drag,
 * ends a running shake early. EnableCameraDrag turns a DungeonCamera component on or off on a
 * named object.
 */
using UnityEngine;
using System.Collections;

public class CameraCtr : UBehaviorEx
{
    public Vector3 prePos;
    public bool isShakeCameraEnabel = true; // 是否启用震动
    public bool shaking = false;

    /*
     *   震动效果
     */
    public void ShakeCamera(float liftime, float offset = 0.06f, float freq = 100f)
    {
        if (isShakeCameraEnabel && !shaking)
            StartCoroutine(AsynShakeCamera(liftime, offset, freq));
    }


    public override void DoUpdate()
    {

        SingletonObj<LevelMgr>.Get().UpdateUIItems();
    }


    public IEnumerator AsynShakeCamera(float liftime, float offset = 0.06f, float freq = 100f)
    {
        float timer = 0f;
        float totalTime = 0.5f;
        // A lifetime of zero or less falls back to 0.5 seconds.
        if (liftime > 0)
            totalTime = liftime;

        float interval = 0f;
        shaking = true;
        Vector3 pos = cashTransform.position;

        while (timer < totalTime && isShakeCameraEnabel)
        {

            interval += Time.deltaTime;

            // A new offset is applied at most freq times per second: at 100, only after more than
            // 0.01 s has built up. timer then advances by the time that built up.
            if (interval > 1f / freq)
            {
                timer += interval;
                interval = 0;
                // Amplitude is scaled by Cos(timer/totalTime), which falls from 1 at the start to
                // about 0.54 at the end.
                float posX = VDMath.Random(new Vector2(-1 * offset * 10, offset * 10)) / 10 * Mathf.Cos(timer / totalTime);
                float posY = VDMath.Random(new Vector2(-1 * offset * 10, offset * 10)) / 10 * Mathf.Cos(timer / totalTime);
                float posZ = VDMath.Random(new Vector2(-1 * offset * 10, offset * 10)) / 10 * Mathf.Cos(timer / totalTime);
                cashTransform.position = pos + new Vector3(posX, posY, posZ);
            }
            yield return 1;
        }

        // When shaking is switched off partway through, the saved position is not restored, so the
        // placement other code set is kept.
        if (isShakeCameraEnabel)
            cashTransform.position = pos;
        DoUpdate();
        shaking = false;

    }

    public static void EnableCameraDrag(bool enable, string dragboxName)
    {
        GameObject dragBox = Util.FindObj(dragboxName, false);

        if (null != dragBox)
        {
            // Enabling adds the component when it is absent; disabling never adds one.
            DungeonCamera dragBoxMark = dragBox.GetComponent<DungeonCamera>();
            if (enable)
            {
                if (dragBoxMark == null)
                    dragBox.AddComponent<DungeonCamera>();
                else
                    dragBoxMark.enabled = true;
            }
            else
            {
                if (dragBoxMark != null)
                    dragBoxMark.enabled = false;
            }
        }


    }
}
