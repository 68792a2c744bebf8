/*
 * Plain class holding two sprite references and a private CountDown method.
 */
using UnityEngine;


public class MstAprPmtForm
{
    public UISprite Prg;
    public UISprite Arrows;
    void CountDown(float time)
    {
    }
}
