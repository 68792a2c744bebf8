/*
 * Turns its Actor3D into a target: on start it moves the actor to the Trigger layer and records
 * its HP, and any monster-camp actor on the same game level whose child collider enters the
 * trigger takes this actor as its hate target while the actor is active.
 */
using UnityEngine;

public class Build3D : UBehaviorEx
{
    protected Actor3D _heartActor = null;
    protected long CurrentHp;

    public override void DoStart()
    {
        _heartActor = GetComponent<Actor3D>();
        _heartActor.SetLayer(LayerMask.NameToLayer("Trigger"));
        CurrentHp = _heartActor.Hp;
    }

    public void OnTriggerEnter(Collider colldier)
    {
        Actor3D monster = null;
        // The collider belongs to a child object, so the Actor3D is looked up on its parent.
        if (null != colldier.gameObject.transform.parent)
            monster = colldier.gameObject.transform.parent.GetComponent<Actor3D>();
        if (null != monster && null != _heartActor && _heartActor.IsActive())
        {
            if (monster.GetSelfCamp() == EActorCamp.eMonsterCamp && monster.gameLevel  == _heartActor.gameLevel )
            {
                monster.hateActor = _heartActor;
            }
        }
    }
}
