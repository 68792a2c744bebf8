/*
 * Goal object on the Trigger layer. On start, its actor moves to that layer and its AI is turned
 * off. When a monster-camp actor from the same level enters, it plays an effect, deletes the
 * monster and sends itself a hurt event of 1 damage. Monsters with Bose AI are ignored.
 */
using UnityEngine;

public class Luobo3D : UBehaviorEx
{
	private Actor3D _luoboActor;

	public override void DoStart()
	{
		_luoboActor = GetComponent<Actor3D>();
		_luoboActor.SetLayer(LayerMask.NameToLayer("Trigger"));
		_luoboActor.actorInfo.SetFsmAI(EFSMAI.AllNull);
	}

	public void OnTriggerEnter(Collider colldier)
	{
		Actor3D actor3D = null;
		// The actor is looked up on the collider's parent; a collider without a parent is ignored.
		if (null != colldier.gameObject.transform.parent)
		{
			actor3D = colldier.gameObject.transform.parent.GetComponent<Actor3D>();
		}
		if (null != actor3D && null != _luoboActor && _luoboActor.IsActive())
		{
			if (actor3D.GetSelfCamp() == EActorCamp.eMonsterCamp && actor3D.actorInfo.GetFsmAI() == EFSMAI.Bose)
			{
				return;
			}
			if (actor3D.GetSelfCamp() == EActorCamp.eMonsterCamp && actor3D.gameLevel == _luoboActor.gameLevel)
			{
				SingletonObj<LevelMgr>.Get().DoEffect("xiaosan", "xiaosan", actor3D.transform.position, -1f, 1f);
				actor3D.Delete();
				LuoboHurtEvent luoboHurtEvent = new LuoboHurtEvent();
				luoboHurtEvent.damage = 1;
				_luoboActor.DispatchMsg(luoboHurtEvent);
			}
		}
	}
}
