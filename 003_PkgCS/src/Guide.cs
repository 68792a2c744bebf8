/*
 * Shows a tutorial hint: SetContent fills the text, toggles background and mask, positions the
 * panel and, for drag commands, starts a looping finger animation toward a scene marker that
 * StopDragEffect can cancel.
 */
using UnityEngine;
using DG.Tweening;

public class Guide : Form
{
    public UILabel m_GuildText;
	
	public GameObject tex_background;
	
	public GameObject go_finger;
	
	public GameObject go_circle;
	
	public GameObject Mask;
		
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no Guide object is
	/// alive.
	/// </summary>
	static Guide instance;

    DG.Tweening.Sequence seq;

    DG.Tweening.PathType pathType = PathType.CatmullRom;
	
	public static Guide Instance
	{
		get
		{
			return instance;
		}
	}
	
	
	
	void Awake()
    {
        instance = this;
        seq = DOTween.Sequence();
    }

    void OnDestroy()
    {
        instance = null;       
    }
    protected override void OnOpen()
    {
        base.OnOpen();
    }

	public void SetContent(TutorialData td)
	{
		m_GuildText.text = "[b]"+ ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(td.desc) + "[/b]";
        NGUITools.SetActive(tex_background, !string.IsNullOrEmpty(td.desc));
        NGUITools.SetActive(Mask, td.showMask != 0);
        
		gameObject.transform.localPosition = new Vector3(td.offsetX, td.offsetY,0);	
		
		// Only the first '|'-separated token is checked; a command without '|' is its own first
		// token.
		string[] commands = td.command.Split('|');
		
		
		if (commands[0] == "drag" || commands[0] == "drag2")
		{
			ShowDragEffect();
		}
	}
	
	public void StopDragEffect()
	{
        if (seq != null)
        {
            seq.Pause();
            go_finger.transform.localPosition = new Vector3(-154.93f, 0, 0);
            seq.Kill();
            seq = null;        
        }
	}
	
	public void ShowDragEffect()
	{
        GameObject go = GameObject.Find("guideclickpoint");
		if(go == null) return;
        SingleObj<ConversationManager>.Inst.isConversationTime = true;
        // The marker goes from world to screen space through the main camera, then, with z
        // cleared, back to world space through the UI camera so the finger can move onto it.
        Vector3 pos = Camera.main.WorldToScreenPoint(go.transform.position);
        pos.z = 0;
        Vector3 mousePos = UICamera.mainCamera.ScreenToWorldPoint(pos);

        if (seq == null || !seq.IsActive())
             seq = DOTween.Sequence();
        // SetUpdate(true) makes the sequence run independent of Time.timeScale.
        seq.SetUpdate(true);
        seq.Append(go_finger.transform.DOMove(mousePos,1.5f).SetLoops(10000, LoopType.Restart).SetEase(Ease.InOutQuad));
        seq.Play();
    }
}
