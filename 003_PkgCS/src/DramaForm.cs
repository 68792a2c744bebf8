/*
 * A story scene form. The static Instance is valid only between OnOpen and OnClose. ShowText
 * writes lines into the label array and starts staggered coroutines that fade and slide each line.
 * ShowDramaOver sets isShowOver so pending coroutines skip, then places every line at its final
 * position. PlayDramaSound switches the background music and flags it, so OnClose restores the
 * level music or stops playback. Background clicks are forwarded to the PlayMaker GetUiButtonDown
 * instance. The white sprite's color and alpha can be set or tweened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Assets.Scripts.Common;
using Assets.Scripts.Info;

public class DramaForm : Form
{
    	/// <summary>
    	/// Assigned in OnOpen and cleared in OnClose, so Instance is null while the form is closed.
    	/// </summary>
    	private static DramaForm mInstance;
     	public static DramaForm Instance
        {
            get { return DramaForm.mInstance; }
        }
	
	public UILabel[] labels = null;
	public UITexture mTexture = null;
	string _content = null;
	public UILabel lbl_continue = null;
    /// <summary>
    /// Set by PlayDramaSound; OnClose only touches music when it is true.
    /// </summary>
    private bool isPlaySound = false;

    private void Awake()
	{
     	resetLab();
        // Requires _bg to be assigned in the scene, or the listener lookup has no target.
        UIEventListener.Get(_bg).onClick = OnClickBg;
	}
	
	void OnClickBg(GameObject obj)
	{
        // The click is dropped when no GetUiButtonDown instance exists.
        if (HutongGames.PlayMaker.Actions.GetUiButtonDown.Inst != null)
        {
            HutongGames.PlayMaker.Actions.GetUiButtonDown.Inst.OnClick();
        }
	}
 
    	private void Start()
	{
		
	}


   	private void OnDestroy()
	{
       
	}
	
	
	/// <summary>
	/// Disabling the alpha and position tweens stops running animations from raising alpha above
	/// the 0 set here.
	/// </summary>
	void resetLab()
	{
		foreach(UILabel lab in labels)
		{
			lab.alpha = 0;
			var ta = lab.gameObject.GetComponent<TweenAlpha>();
			if(ta != null)
				ta.enabled = false;
			var tp = lab.gameObject.GetComponent<TweenPosition>();
			if(tp != null)
				tp.enabled = false;
		}
			
	}
	
	protected override void OnOpen()
	{
		base.OnOpen();
        isPlaySound = false;
        foreach(UILabel lab in labels)
			lab.alpha = 0;
		lbl_continue.gameObject.SetActive(false);
        mInstance = this;
	}

	protected override void OnClose()
	{
		base.OnClose();
        if (isPlaySound)
        {
            // An empty level BGM name stops music rather than leaving the drama track playing.
            if (!string.IsNullOrEmpty(CurrentLevelInfo.szBGM))
                MonoSingleton<SoundManager>.Instance().PlayBGM(CurrentLevelInfo.szBGM, true);
            else
            {
                MonoSingleton<SoundManager>.Instance().StopBGM();
            }
        }	
		mInstance = null;
	}

    public void PlayDramaSound(string name)
    {
        if (name.Equals(""))
            return;
        isPlaySound = true;
        MonoSingleton<SoundManager>.Instance().PlayBGM(name, true);
    }
	
	public void ShowContinue()
	{
		lbl_continue.gameObject.SetActive(true);
	}
	
	public void ShowTexture(string name)
	{
		// The texture is hidden first, so a missing texture leaves it invisible and only logs.
		mTexture.alpha = 0;
		if(name.Equals(""))
			return;
		var date = Util.LoadTextureImmediate(name);
		if(date != null && null != date.texture)
		{
            // Restarting from the beginning makes each new texture fade from its start value.
            tween.ResetToBeginning();
			mTexture.mainTexture = date.texture;
            tween.enabled = true;
		}
        else
        {
            ssLogger.Log("cant find texture " + name);
        }
	}
	
	/// <summary>
	/// Kept so ShowDramaOver can redraw the last text; ShowText must run before it, since _contents
	/// starts null.
	/// </summary>
	List<string> _contents = null;
	int _from = 0;
	int _to = 0;
	int _interval = 0;
	bool isShowOver = false;
	public void ShowText(List<string> contents, int form, int to, float durration, int pivot , int interval, float delayTime)
	{
		_contents = contents;
		isShowOver = false;
		_interval = interval;
		_from = form;
		_to = to;
		UIWidget.Pivot pivot_ = UIWidget.Pivot.TopLeft;
		// Codes -1, 0 and 1 choose left, center or right top pivots; any other code keeps TopLeft.
		switch(pivot)
		{
			case -1: pivot_ = UIWidget.Pivot.TopLeft; break;
			case 0: pivot_ = UIWidget.Pivot.Top; break;
			case 1: pivot_ = UIWidget.Pivot.TopRight; break;
		}
		int i = 0;
		for(; i < _contents.Count; i++)
		{
			// Lines beyond the label count are silently dropped.
			if(labels.Length > i)
			{
				labels[i].text = _contents[i];
				labels[i].alpha = 0;
				labels[i].pivot = pivot_;
				labels[i].gameObject.transform.localPosition = new Vector3(labels[i].gameObject.transform.localPosition.x, form, 0);
				StartCoroutine(WaitShow(i, i*delayTime, _from, _to - i*_interval, durration));	
			}
		}
	}
	
	public void ShowDramaOver()
	{
		// Makes pending WaitShow coroutines skip their tweens.
		isShowOver = true;
		resetLab();
		int i = 0;
		for(; i < _contents.Count; i++)
		{
			if(labels.Length > i)
			{
				labels[i].text = _contents[i];
				labels[i].alpha = 1;
				// Matches the target y that each WaitShow tween would have reached.
				labels[i].gameObject.transform.localPosition = new Vector3(labels[i].gameObject.transform.localPosition.x, _to - i*_interval, 0);
			}
		}
	}
	
	public void ResetDrama()
	{
		foreach(UILabel lab in labels)
			lab.alpha = 0;
		lbl_continue.gameObject.SetActive(false);
	}
	
	IEnumerator WaitShow(int index, float waitSeconds, int form,int to, float durration)
	{
		yield return new WaitForSeconds(waitSeconds);
		if(!isShowOver)
		{
			// The line snaps back to the start height before tweening, because its position may
			// have changed during the wait.
			labels[index].gameObject.transform.localPosition = new Vector3(labels[index].gameObject.transform.localPosition.x, form, 0);
			TweenAlpha.Begin(labels[index].gameObject , durration, 1);
			TweenPosition.Begin(labels[index].gameObject, durration, new Vector3(labels[index].gameObject.transform.localPosition.x, to, 0));
		}	
	}

    public GameObject _bg = null;
    public void EnableDramaBg(bool enable, Color color, float alpha)
    {
        // Alpha is assigned after color so it overrides the color's own alpha component.
        spr_white.gameObject.SetActive(enable);
        spr_white.color = color;
        spr_white.alpha = alpha;
    }

    public void DramaBgTweenColor(Color from, Color to, float duration)
    {
        // The existing tween is reused if present; resetting and enabling it restarts it on each
        // call.
        var tween = spr_white.gameObject.GetComponent<TweenColor>();
        if (tween == null)
            tween = spr_white.gameObject.AddComponent<TweenColor>();
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    public void DramaBgTweenAlpha(float from, float to, float duration)
    {
        var tween = spr_white.gameObject.GetComponent<TweenAlpha>();
        if (tween == null)
            tween = spr_white.gameObject.AddComponent<TweenAlpha>();
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    public TweenAlpha tween = null;
    public UISprite spr_white = null;
}
