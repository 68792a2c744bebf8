using UnityEngine;

/// <summary>
/// 塔防 PVP 中自己的一方：场景节点编号从 0 起；开场镜头动画由它播放。
/// </summary>
public class PvpDotaLevelSelf : PVPDotaLevel
{
    /// <summary>
    /// 正在播放的开场镜头动画，播完后 FSMS_PvpDotaInitOver 结束开场状态。
    /// </summary>
    public WellFired.USSequencer Sequencer = null;

    public PvpDotaLevelSelf(PvpDotaManager mgr)
        : base(0, mgr)
    {
    }

    public override PvpDotaCamp GetCamp()
    {
        return PvpDotaCamp.Camp_Myself;
    }

    /// <summary>
    /// 从头播放场景中名为 "Sequence" 的镜头动画；场景里没有时不播放。
    /// </summary>
    public void PlayCameraAnimation()
    {
        GameObject sequenceObj = GameObject.Find("Sequence");
        Sequencer = null != sequenceObj ? sequenceObj.GetComponent<WellFired.USSequencer>() : null;
        if (null == Sequencer)
            return;
        Sequencer.SetPlaybackTime(0.0f);
        Sequencer.Play();
    }
}
