/*
 * Frame-refresh item over a Transform, built from a move controller, using only base behaviour.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;

public class FRI_Rotation:FrameRefreshItem<Transform>
{
    public FRI_Rotation(FrameMoveControler ufi)
        : base(ufi)
    {
        
    }
}
