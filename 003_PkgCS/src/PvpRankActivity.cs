/*
 * Initialize defers to ActivityBase, while Uninitialize is overridden with an empty body.
 */
using Assets.Scripts.Info.Activity;
using UnityEngine;

public class PvpRankActivity : ActivityBase
{
    public override void Initialize(ActivityResInfo res)
    {
        base.Initialize(res);
    }

    public override void Uninitialize()
    {
    }
}
