/*
 * Drives one pooled floating text label. Init finds or builds a "content" child that carries
 * position, alpha and scale tweens, plus a "lab" child that holds the UILabel; it runs only once.
 * SetInfo places the label at its target's screen-projected position, styles it from the format
 * data and shows or hides a two-sprite background. It then starts the rise-and-fade tween at once
 * or after an entry animation. When the position tween finishes, OnFinish stops all tweens, gives
 * the label to the callback and deactivates it. DoUpdate keeps the label over its target when the
 * format asks it to follow.
 */
using System;
using System.Collections;
using UnityEngine;

public class ResourceLabelFly : UBehaviorEx
{
	private Action<ResourceLabelFly> _mCallBack;

	private Transform _contentObj;

	private TweenPosition _mTweenPosition;

	private TweenAlpha _mTweenAlpha;

	private TweenScale _mTweenScale;

	private UILabel _mLabel;

	private GameObject _objBg;

	private bool _isInit;

	/// <summary>
	/// Set only by the GameObject overload of SetInfo. While it is set, DoUpdate follows the
	/// object's current position; Reset clears it.
	/// </summary>
	private GameObject _targetObj;

	/// <summary>
	/// True when the format's bFollow is 1.
	/// </summary>
	private bool _alwaysFollow;

	private UISprite _sprLeft;

	private UISprite _sprRight;

	/// <summary>
	/// This offset is added only when DoUpdate follows the target, not when SetInfo first places
	/// the label.
	/// </summary>
	private Vector3 _offsetPosition;

	private Vector3 _targetPos;

	public void Init()
	{
		if (this._isInit)
		{
			return;
		}
		this._contentObj = base.transform.FindChild("content");
		if (this._contentObj == null)
		{
			this._contentObj = this.CreateGameObject(base.transform, "content").transform;
			this._contentObj.gameObject.AddComponent<UIWidget>();
		}
		this._mTweenPosition = this._contentObj.GetComponent<TweenPosition>();
		if (this._mTweenPosition == null)
		{
			this._mTweenPosition = this._contentObj.gameObject.AddComponent<TweenPosition>();
		}
		this._mTweenPosition.enabled = false;
		this._mTweenAlpha = this._contentObj.GetComponent<TweenAlpha>();
		if (this._mTweenAlpha == null)
		{
			this._mTweenAlpha = this._contentObj.gameObject.AddComponent<TweenAlpha>();
		}
		this._mTweenAlpha.enabled = false;
		this._mTweenScale = this._contentObj.GetComponent<TweenScale>();
		if (this._mTweenScale == null)
		{
			this._mTweenScale = this._contentObj.gameObject.AddComponent<TweenScale>();
		}
		this._mTweenScale.enabled = false;
		Transform labelTrans = this._contentObj.transform.FindChild("lab");
		if (labelTrans == null)
		{
			labelTrans = this.CreateGameObject(this._contentObj.transform, "lab").transform;
		}
		this._mLabel = labelTrans.GetComponent<UILabel>();
		if (this._mLabel == null)
		{
			this._mLabel = labelTrans.gameObject.AddComponent<UILabel>();
		}
		this._mLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
		this._mLabel.depth = 10;
		this._mLabel.spacingY = 4;
		this._isInit = true;
	}

	public void Reset()
	{
		this._targetObj = null;
	}

	public void SetInfo(Vector3 position, string msg, ResLabelFormatCryptoInfo formatData, Action<ResourceLabelFly> callback, bool isRandomPosition, Vector3 offsetPos)
	{
		this._targetPos = position;
		this._mCallBack = callback;
		this._offsetPosition = offsetPos;
		if (isRandomPosition)
		{
			// Each axis is moved by a random amount between -0.5 and 0.5 world units.
			float x = UnityEngine.Random.Range(-0.5f, 0.5f);
			float y = UnityEngine.Random.Range(-0.5f, 0.5f);
			float z = UnityEngine.Random.Range(-0.5f, 0.5f);
			this._offsetPosition += new Vector3(x, y, z);
		}
		base.gameObject.SetActive(true);
		this._alwaysFollow = (formatData.bFollow == 1);
		base.transform.localScale = Vector3.one;
		// The world point is projected through the main camera, z is zeroed, and the result is
		// mapped back through the UI camera so the label appears over the point.
		Vector3 position2 = UnityEngine.Camera.main.WorldToScreenPoint(this._targetPos);
		position2.z = 0f;
		position2 = UICamera.mainCamera.ScreenToWorldPoint(position2);
		base.transform.position = position2;
		this.EnableBg(formatData.bShowBg == 1);
		this.RefreshLabel(msg, formatData);
		// bStartTweenType 0 goes straight to the exit tween. A value of 1 plays a scale pop first
		// and 2 plays a rise with a fade-in; any other value plays no entry tween but still waits
		// the stay time.
		if (formatData.bStartTweenType == 0)
		{
			this.RefreshTween(formatData);
		}
		else
		{
			base.StartCoroutine(this.StartAnimation(formatData));
		}
	}

	private IEnumerator StartAnimation(ResLabelFormatCryptoInfo formatData)
	{
		if (formatData.bStartTweenType == 1)
		{
			this._contentObj.transform.localPosition = Vector3.zero;
			this._contentObj.GetComponent<UIWidget>().alpha = 1f;
			float scaleFrom = formatData.fStartScaleForm;
			this._contentObj.transform.localScale = new Vector3(scaleFrom, scaleFrom, 1f);
			float scaleTo = formatData.fStartScaleTo;
			this._mTweenScale.from = new Vector3(scaleFrom, scaleFrom, 1f);
			this._mTweenScale.to = new Vector3(scaleTo, scaleTo, 1f);
			// Format durations are in milliseconds; for example, a dwStartDuration of 300 gives
			// 0.3 s.
			this._mTweenScale.duration = formatData.dwStartDuration / 1000f;
			this._mTweenScale.ResetToBeginning();
			this._mTweenScale.enabled = true;
		}
		else if (formatData.bStartTweenType == 2)
		{
			// The content starts dwStartMoveDistance units below its rest point and rises to zero.
			this._contentObj.transform.localPosition = new Vector3(0f, -(float)formatData.dwStartMoveDistance, 0f);
			this._mTweenPosition.to = Vector3.zero;
			this._mTweenPosition.from = new Vector3(0f, -(float)formatData.dwStartMoveDistance, 0f);
			this._mTweenPosition.duration = formatData.dwStartDuration / 1000f;
			// RefreshTween adds OnFinish to this same tween. Clearing it stops a reused label from
			// finishing when its entry move ends.
			this._mTweenPosition.onFinished.Clear();
			this._mTweenPosition.ResetToBeginning();
			this._mTweenPosition.enabled = true;
			this._contentObj.GetComponent<UIWidget>().alpha = 0f;
			this._mTweenAlpha.duration = formatData.dwStartDuration / 1000f;
			this._mTweenAlpha.from = 0f;
			this._mTweenAlpha.to = 1f;
			this._mTweenAlpha.ResetToBeginning();
			this._mTweenAlpha.enabled = true;
		}
		// The stay time in milliseconds is counted from the start of the entry animation; after
		// it, the exit tween replaces the entry tweens.
		yield return new WaitForSeconds(formatData.dwStayTimes / 1000f);
		this.RefreshTween(formatData);
		yield break;
	}

	public void SetInfo(GameObject target, string msg, ResLabelFormatCryptoInfo formatData, Action<ResourceLabelFly> callback, bool isRandomPosition, Vector3 offsetPos)
	{
		this._targetObj = target;
		// The position is read once here; after that, only DoUpdate tracks the object.
		this.SetInfo(this._targetObj.transform.position, msg, formatData, callback, isRandomPosition, offsetPos);
	}

	public override void DoUpdate()
	{
		// A label that does not follow stays where SetInfo put it.
		if (this._alwaysFollow)
		{
			Vector3 followPos = this._targetPos;
			if (this._targetObj != null)
			{
				followPos = this._targetObj.transform.position;
			}
			Vector3 position = UnityEngine.Camera.main.WorldToScreenPoint(followPos + this._offsetPosition);
			position.z = 0f;
			position = UICamera.mainCamera.ScreenToWorldPoint(position);
			base.transform.position = position;
		}
	}

	private void OnFinish()
	{
		this._mTweenPosition.enabled = false;
		this._mTweenScale.enabled = false;
		this._mTweenAlpha.enabled = false;
		if (this._mCallBack != null)
		{
			// The callback runs before deactivation, so the pool already holds the label when it
			// is switched off.
			this._mCallBack(this);
		}
		base.gameObject.SetActive(false);
	}

	private void RefreshLabel(string msg, ResLabelFormatCryptoInfo style)
	{
		this._mLabel.fontSize = style.wSize;
		// astColors slot 0 is the text color, slots 1 and 2 are the gradient top and bottom (used
		// only when bGradient is 1), and slot 3 is the effect color (used only when an effect is
		// set). Byte channels are divided by 255; for example, 255,128,0,255 becomes (1, 0.502, 0,
		// 1).
		RESINFO.ResColorData resColorData = style.astColors[0];
		this._mLabel.color = new Color(resColorData.bColorR / 255f, resColorData.bColorG / 255f, resColorData.bColorB / 255f, resColorData.bColorA / 255f);
		// Raw format numbers are cast directly to NGUI enum values.
		this._mLabel.overflowMethod = (UILabel.Overflow)style.bOverflow;
		this._mLabel.alignment = (NGUIText.Alignment)style.bAlignment;
		this._mLabel.width = style.wWidth;
		this._mLabel.depth = style.wDepth;
		if (style.bGradient == 1)
		{
			resColorData = style.astColors[1];
			this._mLabel.gradientTop = new Color(resColorData.bColorR / 255f, resColorData.bColorG / 255f, resColorData.bColorB / 255f, resColorData.bColorA / 255f);
			resColorData = style.astColors[2];
			this._mLabel.gradientBottom = new Color(resColorData.bColorR / 255f, resColorData.bColorG / 255f, resColorData.bColorB / 255f, resColorData.bColorA / 255f);
		}
		this._mLabel.effectStyle = (UILabel.Effect)style.wEffectType;
		if (this._mLabel.effectStyle != UILabel.Effect.None)
		{
			resColorData = style.astColors[3];
			this._mLabel.effectColor = new Color(resColorData.bColorR / 255f, resColorData.bColorG / 255f, resColorData.bColorB / 255f, resColorData.bColorA / 255f);
		}
		this._mLabel.applyGradient = (style.bGradient == 1);
		// When bBold is 1, the text is prefixed with NGUI's [b] bold tag.
		this._mLabel.text = ((style.bBold != 1) ? string.Empty : "[b]") + msg;
		this._mLabel.transform.localPosition = Vector3.zero;
	}

	public void EnableBg(bool enable)
	{
		if (!enable)
		{
			if (this._objBg != null)
			{
				this._objBg.SetActive(false);
			}
		}
		else
		{
			// The background is built once. Both halves have a left pivot, and the right one is
			// mirrored with an x scale of -1, so the two halves extend in opposite directions from
			// the center.
			if (this._objBg == null)
			{
				this._objBg = this.CreateGameObject(this._contentObj.transform, "Bg");
				GameObject leftObj = this.CreateGameObject(this._objBg.transform, "sprLeft");
				this._sprLeft = leftObj.AddComponent<UISprite>();
				this._sprLeft.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
				this._sprLeft.pivot = UIWidget.Pivot.Left;
				this._sprLeft.spriteName = "interface_016_005";
				this._sprLeft.depth = 1;
				this._sprLeft.transform.localScale = new Vector3(1f, 1f, 1f);
				this._sprLeft.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
				GameObject rightObj = this.CreateGameObject(this._objBg.transform, "sprRight");
				this._sprRight = rightObj.AddComponent<UISprite>();
				this._sprRight.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
				this._sprRight.pivot = UIWidget.Pivot.Left;
				this._sprRight.spriteName = "interface_016_005";
				this._sprRight.depth = 1;
				this._sprRight.transform.localScale = new Vector3(-1f, 1f, 1f);
				this._sprRight.transform.localPosition = Vector3.zero;
			}
			// Each half is sized from the label as width/2+20 by height+10; for example, a 100x30
			// label gives halves of 70x40.
			this._sprRight.height = this._mLabel.height + 10;
			this._sprRight.width = this._mLabel.width / 2 + 20;
			this._sprLeft.height = this._mLabel.height + 10;
			this._sprLeft.width = this._mLabel.width / 2 + 20;
			this._objBg.SetActive(true);
		}
	}

	public void RefreshTween(ResLabelFormatCryptoInfo formatData)
	{
		this._contentObj.transform.localPosition = Vector3.zero;
		this._mTweenPosition.from = this._contentObj.transform.localPosition;
		// The content rises dwMoveDistance units from zero over dwDuration milliseconds while the
		// alpha fades from 1 to 0; for example, 50 and 1000 give a rise of 50 units in 1 s.
		this._mTweenPosition.to = this._contentObj.transform.localPosition + new Vector3(0f, formatData.dwMoveDistance, 0f);
		this._mTweenPosition.duration = formatData.dwDuration / 1000f;
		this._mTweenPosition.ResetToBeginning();
		this._mTweenPosition.enabled = true;
		// Clearing before adding keeps exactly one OnFinish handler on the tween, however often
		// the label is reused.
		this._mTweenPosition.onFinished.Clear();
		EventDelegate.Add(this._mTweenPosition.onFinished, new EventDelegate.Callback(this.OnFinish));
		this._mTweenAlpha.duration = formatData.dwDuration / 1000f;
		this._mTweenAlpha.from = 1f;
		this._mTweenAlpha.to = 0f;
		this._mTweenAlpha.ResetToBeginning();
		this._mTweenAlpha.enabled = true;
	}

	/// <summary>
	/// Builds a child at the parent's origin with unit local scale and an identity world rotation.
	/// </summary>
	private GameObject CreateGameObject(Transform parent, string name)
	{
		return new GameObject(name)
		{
			transform = 
			{
				parent = parent,
				localPosition = Vector3.zero,
				localScale = Vector3.one,
				rotation = Quaternion.Euler(Vector3.zero)
			}
		};
	}
}
