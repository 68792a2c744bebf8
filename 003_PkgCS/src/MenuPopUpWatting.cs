/*
 * Waiting popup switched on and off through Show. True pushes it. False pops it when it is on top,
 * and otherwise closes the live instance tracked by DoAwake and DoDestroy.
 */
using UnityEngine;
using Common = Assets.Scripts.Common;

public class MenuPopUpWatting : Form
{
    public static MenuPopUpWatting Instance;

    public override void DoAwake()
    {
        base.DoAwake();
        Instance = this;
    }

    public override void DoDestroy()
    {
        base.DoDestroy();
        Instance = null;
    }

    public static void Show(bool enabel)
    {

        if (enabel)
            Common.MonoSingleton<FormManager>.Instance().PushForm("MenuPopUpWatting", true);
        else
        {
            // Popping is limited to the topmost case so that no other form is removed.
            if (Common.MonoSingleton<FormManager>.Instance().IsTopmostFormByName("MenuPopUpWatting"))
                Common.MonoSingleton<FormManager>.Instance().PopForm();
            else if(Instance != null)
            {
                Instance.Close();
            }
        }
    }

}
