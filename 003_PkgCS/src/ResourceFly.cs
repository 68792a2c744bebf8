/*
 * Drives one pooled flying icon. SetInfo copies the look from the given sprite, or from the target
 * when none is given, copies the target's size, hides the icon and starts the StartFly coroutine.
 * After the delay, StartFly shows the icon and adds a FlyGameObject that carries it to the target.
 * When that flight ends, OnFinish passes this icon to the stored callback.
 */
using System;
using System.Collections;
using UnityEngine;

public class ResourceFly : MonoBehaviour
{
	private System.Action<ResourceFly> mCallBack = null;

	private uint mCnt = 0u;

	private Vector3 startPos;

	private float mDuration;

	private ShakeType mShakeType;

	private UISprite mTarget = null;

	private UISprite mSprite = null;

	public void SetInfo(Vector3 positon, UISprite target, Action<ResourceFly> callback, float delay, Vector3 scale, float duration, ShakeType type, UISprite specilsprite = null)
	{
		base.transform.localScale = scale;
		base.gameObject.SetActive(true);
		this.mSprite = base.GetComponent<UISprite>();
		if (this.mSprite == null)
		{
			this.mSprite = base.gameObject.AddComponent<UISprite>();
		}
		// The icon stays hidden while the delay runs; StartFly enables it.
		this.mSprite.enabled = false;
		this.startPos = positon;
		this.mDuration = duration;
		this.mShakeType = type;
		if (null != specilsprite)
		{
			this.mSprite.atlas = specilsprite.atlas;
			this.mSprite.spriteName = specilsprite.spriteName;
		}
		else
		{
			this.mSprite.atlas = target.atlas;
			this.mSprite.spriteName = target.spriteName;
		}
		this.mSprite.width = target.width;
		this.mSprite.height = target.height;
		this.mTarget = target;
		this.mCallBack = callback;
		// The coroutine is started by its name as a string, so renaming StartFly breaks this call.
		base.StartCoroutine("StartFly", delay);
	}

	private IEnumerator StartFly(float dely)
	{
		yield return new WaitForSeconds(dely);
		this.mSprite.enabled = true;
		FlyGameObject fly = Util.Add<FlyGameObject>(base.transform);
		// OnFinish forwards the end of the flight to the callback that SetInfo stored.
		fly.SetInfo(this.startPos, this.mTarget.gameObject, new Action<FlyGameObject>(this.OnFinish), this.mDuration, this.mShakeType);
		fly.StartFly();
		yield break;
	}

	private void OnFinish(FlyGameObject obj)
	{
		if (this.mCallBack != null)
		{
			this.mCallBack(this);
		}
	}
}
