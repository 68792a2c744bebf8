/*
 * Base for panels that open by activating their GameObject and close by deactivating it, calling
 * OnOpen or OnClose only on a real state change. OnOpen marks the form dirty with an immediate
 * refresh, so its content rebuilds as it is shown. Static SafeClose pops forms from FormManager's
 * stack, and GetHighestDepth finds a depth above all active child panels.
 */
using UnityEngine;

////////////////////////////////////////////////////////////////////////
/// 界面定义
/// 
/// 1.一个界面是一个NGUI Panel(具有UIPanel脚本)
/// 2.界面类型FormType,当新增一个界面时需要在FormType中定义一个界面类型
////////////////////////////////////////////////////////////////////////

/// <summary>
/// 界面基类
/// </summary>
public class Form : DirtyNode
{
    public virtual bool IsClosed()
    {
        return ( !NGUITools.GetActive(this));  // 没有显示的Form
    }

    #region IResetable impl

    public virtual void ReOpen()
    {
    }

    #endregion

    #region open/close/dirty/immedireset/forceReset
    /// <summary>
    /// 界面打开
    /// </summary>
    public virtual void Open(bool bShow = true)
    {
        if (IsClosed())
        {
            // With bShow false the object stays inactive and OnOpen is not called, so no refresh
            // happens.
            if (bShow)
            {
                NGUITools.SetActive(gameObject, true);
                OnOpen();
            }
            else
            {
                NGUITools.SetActive(gameObject, false);
            }
        }
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    public virtual void Close()
    {
        if (!IsClosed())
        {
            NGUITools.SetActive(gameObject, false);
            OnClose();
        }
    }

    protected virtual void OnOpen()
    {
        Dirty(true);
    }

    protected virtual void OnClose()
    {
    }

    #endregion

    #region utils
    /// <summary>
    /// 界面类型
    /// </summary>

    public virtual FormType GetFormType()
    {
        return FormType.FORM_TYPE_INVALID;
    }

    /// <summary>
    /// 安全关闭界面
    /// </summary>
    static public void SafeClose(FormType formType)
    {
		// If the top form is inactive it is popped first, so the type check below looks at the
		// form beneath it.
		if(!FormManager.Instance().IsTopFormActive())
			FormManager.Instance().PopForm();
        if (FormManager.Instance() != null && FormManager.Instance().IsTopmostFormByType(formType))
        {
            FormManager.Instance().PopForm();
        }
    }

    //安全关闭指定界面
    static public void SafeClose(Form form)
    {
		if(null != form) SafeClose(form.GetFormType());
    }

	//用于处理界面覆盖
	public int GetHighestDepth(){
		int depth = 0;
		
		UIPanel [] childrenPanel = GetComponentsInChildren<UIPanel>(false);
		for(int i = 0; i< childrenPanel.Length; ++i){
			depth = Mathf.Max(childrenPanel[i].depth ,depth);
		}
		
		// Only active child panels count: depths 3 and 7 give 8, and no panels gives 1.
		return depth+1;
	}

    #endregion
}
