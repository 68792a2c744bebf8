/*
 * Slides the caster in X and Z toward the target's local position in Update, using real frame
 * time. Y stays as it was. StartEffect records both ends and sets Flag. Update moves the caster
 * each frame until _frame, which counts seconds, reaches fLastTime, then snaps to the target. An
 * fLastTime of -1 snaps at once.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
 
 

public class MoveToTargetEffect : BaseEffect
{
    bool Flag = false;
    float _frame = 0;
    private EffectInfo _info;
    private ResEffectCryptoInfo _fxdata;
    private int _extype;
    Vector3 PosTar, PosNew;
    /// <summary>
    /// Per-frame steps along X and Z, worked out again each Update.
    /// </summary>
    float Movex, Movez;

    public void Update()
    {
        if (Flag)
        {
            if (null != _fxdata)
            {
                if (_fxdata.fLastTime == -1)
                {
                    _info.srcActor.gameObject.transform.localPosition = PosTar;
                    Flag = false;
                }
                if (_frame <= _fxdata.fLastTime)
                {
                    // PosNew moves forward each frame, so this step is a share of the gap that is
                    // left, not of the first gap. At 60 fps with fLastTime 1, each frame covers
                    // 1/60 of the remaining gap, so about 36% is still left for the final snap.
                    Movex = (PosTar.x - PosNew.x) / _fxdata.fLastTime * Time.deltaTime;
                    Movez = (PosTar.z - PosNew.z) / _fxdata.fLastTime * Time.deltaTime;
                    // The compound assignments move PosNew forward as they build the new position,
                    // so that PosNew becomes the next frame's start.
                    _info.srcActor.gameObject.transform.localPosition = new Vector3(PosNew.x += Movex, PosNew.y, PosNew.z += Movez);
                    // Counts seconds, not frames, and is compared against fLastTime.
                    _frame += Time.deltaTime;
                    if (_frame >= _fxdata.fLastTime)
                    {
                        Flag = false;
                        if (_info.srcActor.gameObject.transform.localPosition != PosTar)
                            _info.srcActor.gameObject.transform.localPosition = PosTar;
                    }
                }                
            }
        }
    }

    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype = 0)
    {
        // Flag is set before the null check so that a null input can clear it below.
        Flag = true;        
        _frame = 0;
        _info = info;
        _fxdata = fxdata;
        _extype = extype;
        // On null input Flag is cleared, so Update does not move the caster.
        if (null == info.srcActor || null == info.targetActor || null == fxdata)
        {
            Flag = false;
            return;
        }
        PosTar = info.targetActor.cashTransform.localPosition;
        PosNew = info.srcActor.cashTransform.localPosition;
    }    
}
