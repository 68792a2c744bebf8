/*
 * Sends dialogue, drama and PlayMaker script requests to the matching forms and keeps the state a
 * running script needs. Conversation and drama calls go to ConversationForm.Instance or
 * DramaForm.Instance and do nothing while that form is closed. CreatePlaymakerObj runs one
 * PlayMaker prefab at a time and queues later requests. OnPlayMakerComplete then releases the
 * loaded prefabs, runs the stored callback, restores the saved time scale and starts the next
 * queued request. PlayAudio keeps a handle to the last effect so that a new line stops the
 * previous one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Common = Assets.Scripts.Common;

public class ConversationManager : SingleObj<ConversationManager>
{
    private AudioEffect _lastAudioEffect;

    public GameObject obj_Conversation;

    private bool _isConversationTime = false;
    /// <summary>
    /// Resource handles loaded by Create. ClearPlayerMakerObjs destroys them and empties this list.
    /// </summary>
    private List<ResPrefabObj> _playMakerObjs = new List<ResPrefabObj>();
    public bool isConversationTime
    {
        set { _isConversationTime = value; }
        get { return _isConversationTime; }
    }

    /// <summary>
    /// Time scale saved by Create just before it forces 1.0. OnPlayMakerComplete puts it back.
    /// </summary>
    private float TimeScaleBefore = 1.0f;
    public bool isEnterNewGuide = true;

    public ConversationManager()
    {
        int id = 0;
        try
        {
            // A login ID that fails to parse leaves id at 0.
            id = Convert.ToInt32(Common.MonoSingleton<SSNetwork>.Instance().LoginOpenID);
        }
        catch
        { }
        // IDs from 66666 through 69999 turn isEnterNewGuide off. For example, 66666 gives false,
        // while 70000 or a failed parse leaves it true.
        if (id >= 66666 && id < 70000) isEnterNewGuide = false;
    }

    public void OpenConversation()
    {
        Common.MonoSingleton<FormManager>.Instance().PushForm("ConversationForm", true);
        isConversationTime = true;
    }

    public void CloseConversation(bool onlyCloseForm)
    {
        // The form is popped only when the conversation form is on top, so whatever form sits
        // above it is never popped in its place.
        if (Common.MonoSingleton<FormManager>.Instance().IsTopmostFormByName("ConversationForm"))
            Common.MonoSingleton<FormManager>.Instance().PopForm();
        isConversationTime = false;

        // With onlyCloseForm false, closing also runs the completion path. That ends the current
        // script and starts the next queued one.
        if (!onlyCloseForm) OnPlayMakerComplete();
    }

    public void LoadModel(bool isLeft, string prefabPath, string animationName = "idle")
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.LoadModel(isLeft, prefabPath, animationName);
        }
    }

    public void PlayAnimation(string name)
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.PlayAnimation(name);
        }
    }

    public void DestroyModel()
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.DestroyModel();
        }
    }

    public void ShowContent(string name, string content)
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.ShowContent(name, content);
        }
    }

    public void ShowContentOver()
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.ShowContentOver();
        }
    }

    public void InvalidateContent()
    {
        if (ConversationForm.Instance != null)
        {
            ConversationForm.Instance.InvalidateContent();
        }
    }

    public void ClearPlayerMakerObjs()
    {
        foreach (ResPrefabObj obj in _playMakerObjs)
        {
            if (null == obj) continue;
            SingletonObj<ResManager>.Get().DestroyRes(obj, true);
        }
        _playMakerObjs.Clear();
    }
    public GameObject Create(string prefabPathName)
    {
        GameObject gameObject = null;
        string prefabPath = "playmakers/" + prefabPathName;


        ResPrefabObj uiItemObj = Util.LoadPlayMakerPrefabObj(prefabPathName);
        UnityEngine.Object prefabObj = uiItemObj.resObj;
        // The handle is added before the null check, so ClearPlayerMakerObjs later releases even a
        // load that returned no resObj.
        _playMakerObjs.Add(uiItemObj);

        if (prefabObj != null)
        {
            gameObject = prefabObj as GameObject;
            // The object is kept in the don't-destroy hierarchy, so it outlives scene changes
            // until ClearPlayerMakerObjs destroys it.
            Util.AddToDontDestroy(gameObject.transform);

            NGUITools.SetActive(gameObject, true);
        }
        if (gameObject != null)
        {
            gameObject.transform.localScale = Vector3.one;
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.name = prefabPathName;
            NGUITools.SetActive(gameObject, true);
            // The script is marked as playing and the time scale is forced to 1.0 so it runs at
            // normal speed. The earlier scale is kept for OnPlayMakerComplete.
            isPlayMakerPlaying = true;
            TimeScaleBefore = Time.timeScale;
            Time.timeScale = 1.0f;
            return gameObject;
        }
        else return null;

    }




    public void OpenDrama(System.Action complete = null)
    {
        Common.MonoSingleton<FormManager>.Instance().PushForm("DramaForm", true);
    }

    public void ResetDrama(System.Action complete = null)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.ResetDrama();
        }
    }

    public void CloseDrama(bool onlyCloseForm)
    {
        if (Common.MonoSingleton<FormManager>.Instance().IsTopmostFormByName("DramaForm"))
            Common.MonoSingleton<FormManager>.Instance().PopForm();
        // As with conversations, onlyCloseForm false also finishes the running script.
        if (!onlyCloseForm) OnPlayMakerComplete();
    }

    public void ShowDramaPicture(string name)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.ShowTexture(name);
        }
    }

    public void PlayDramaSound(string name)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.PlayDramaSound(name);
        }
    }

    public void ShowDramaText(List<string> content, int form, int to, float durration, int pivot, int interval, float delayTime)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.ShowText(content, form, to, durration, pivot, interval, delayTime);
        }
    }

    public void ShowDramaContinue()
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.ShowContinue();
        }
    }

    public void ShowDramaOver()
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.ShowDramaOver();
        }
    }

    public void EnableDramaBg(bool enable, Color color, float alpha)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.EnableDramaBg(enable, color, alpha);
        }
    }

    public void DramaBgTweenAlpha(float from, float to, float duration)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.DramaBgTweenAlpha(from, to, duration);
        }
    }

    public void DramaBgTweenColor(Color from, Color to, float duration)
    {
        if (DramaForm.Instance != null)
        {
            DramaForm.Instance.DramaBgTweenColor(from, to, duration);
        }
    }

    private string mCurrentConversation = "";

    /// <summary>
    /// Callback that CreatePlaymakerObj stores after Create. OnPlayMakerComplete invokes it.
    /// </summary>
    public Action onPlayMakerCmplet = null;


    public void OnPlayMakerComplete()
    {
        // Order matters here. isPlayMakerPlaying is cleared before PlayMakerPlayOver, so the
        // request taken off the queue goes down CreatePlaymakerObj's start branch and is not
        // queued again.
        ClearPlayerMakerObjs();
        if (null != onPlayMakerCmplet) onPlayMakerCmplet();
        isPlayMakerPlaying = false;
        Time.timeScale = TimeScaleBefore;
        SingleObj<ConversationManager>.Inst.PlayMakerPlayOver();
    }

    public void ShowConversationContinue(bool enable)
    {
        if (ConversationForm.Instance != null)
            ConversationForm.Instance.ShowContinue(enable);
    }

    public void PlayAudio(string name)
    {
        // Each branch starts the new effect. A previous effect tracked here is stopped first if it
        // is still playing.
        if (_lastAudioEffect == null)
        {
            _lastAudioEffect = Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffectHandle(name);
        }
        else if (_lastAudioEffect.isPlaying)
        {
            _lastAudioEffect.Stop();
            _lastAudioEffect = Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffectHandle(name);
        }
        else if (!_lastAudioEffect.isPlaying)
        {
            _lastAudioEffect = Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffectHandle(name);
        }
    }

    public void StopAudio()
    {
        // Only the last effect started by PlayAudio can be stopped here.
        if (_lastAudioEffect != null)
        {
            if (_lastAudioEffect.isPlaying)
            {
                _lastAudioEffect.Stop();

            }
        }
    }

    public bool isPlayMakerPlaying = false;



    public void PlayMakerPlayOver()
    {
        // Takes the oldest queued request and starts it, so requests run in the order they were
        // queued.
        if (playMakerObjs != null && playMakerObjs.Count > 0)
        {
            CreatePlaymakerObj(playMakerObjs[0].name, playMakerObjs[0].complete);
            playMakerObjs.RemoveAt(0);
        }
    }

    public void CreatePlaymakerObj(string conversation, System.Action complete = null)
    {
        // An empty name loads nothing and calls complete at once.
        if (string.IsNullOrEmpty(conversation))
        {
            complete();
        }
        else
        {
            // While a script is playing, the name and callback are queued as a PlayMakerCatch.
            // Otherwise earlier handles are released, the prefab is created and its callback is
            // stored.
            if (SingleObj<ConversationManager>.Inst.isPlayMakerPlaying)
            {
                if (playMakerObjs == null) playMakerObjs = new List<PlayMakerCatch>();
                playMakerObjs.Add(new PlayMakerCatch(conversation, complete));
            }
            else
            {
                SingleObj<ConversationManager>.Inst.ClearPlayerMakerObjs();
                SingleObj<ConversationManager>.Inst.Create(conversation);
                SingleObj<ConversationManager>.Inst.onPlayMakerCmplet = complete;
            }
        }
    }

    /// <summary>
    /// Created on the first queued request, so null means nothing has been queued yet.
    /// </summary>
    private List<PlayMakerCatch> playMakerObjs;

}

/// <summary>
/// One queued script request: the prefab name and the callback to run when that script completes.
/// </summary>
public class PlayMakerCatch
{
    public string name;
    public System.Action complete;

    public PlayMakerCatch(string na, System.Action co)
    {
        name = na;
        complete = co;
    }
}
