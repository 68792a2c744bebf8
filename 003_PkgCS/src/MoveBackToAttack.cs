/*
 * Moves the caster's local position back from where it stands to its BuildPos over fLastTime, with
 * one step per fixed update. StartEffect records both ends and sets Flag. DoFixedUpdate then lerps
 * by frame count, snaps to BuildPos at the end and clears Flag. An fLastTime of -1 snaps straight
 * to BuildPos.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
 
 

public class MoveBackToAttack : BaseEffect
{
    bool Flag = false, BeginFlag = false;
    float _frame = 0;
    private EffectInfo _info;
    private ResEffectCryptoInfo _fxdata;
    private int _extype;
    /// <summary>
    /// PosTar is the caster's BuildPos and PosNew is its local position when the effect starts.
    /// Both are fixed for the whole move.
    /// </summary>
    Vector3 PosTar, PosNew;

    public override void DoFixedUpdate()
    {
        if (Flag)
        {
            if (null != _fxdata)
            {
                // -1 means an instant return: the caster is placed at BuildPos and Flag is
                // cleared.
                if (_fxdata.fLastTime == -1)
                {
                    _info.srcActor.gameObject.transform.localPosition = PosTar;
                    Flag = false;
                }
                if (_frame <= Const.secondToFrame(_fxdata.fLastTime))
                {
                    Vector3 endPos=new Vector3();
                    // Fraction is frames done over total frames. At 10 frames, frame 5 puts the
                    // caster halfway.
                    endPos = Vector3.Lerp(PosNew, PosTar, _frame / Const.secondToFrame(_fxdata.fLastTime));
                    _info.srcActor.gameObject.transform.localPosition = endPos;
                    _frame = ++_frame;
                    if (_frame >= Const.secondToFrame(_fxdata.fLastTime))
                    {
                        Flag = false;
                        // Final snap so the caster ends exactly at BuildPos.
                        if (_info.srcActor.gameObject.transform.localPosition != PosTar)
                            _info.srcActor.gameObject.transform.localPosition = PosTar;
                    }
                }                
            }
        }
    }

    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype = 0)
    {
        PosTar = info.srcActor.BuildPos;        
        PosNew = info.srcActor.cashTransform.localPosition;
        _frame = 0;
        Flag = true;
        _info = info;
        _fxdata = fxdata;
        _extype = extype;
    }    
}
