/*
 * Makes ActivelyForm appear alongside three other forms. RegisterFormDepends adds three handlers
 * to the form manager's dependFromCall delegate. Each handler acts only when it is called with its
 * own form name and show set to true, and then pushes ActivelyForm only if the manager cannot
 * already find one.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class FormDependSetting
{
    public static void RegisterFormDepends()
    {
        MonoSingleton<FormManager>.Instance().dependFromCall += AnabasisFormDepends;
        MonoSingleton<FormManager>.Instance().dependFromCall += KingFormDepends;
        MonoSingleton<FormManager>.Instance().dependFromCall += PvpDotaFormDepends;
    }

    public static void AnabasisFormDepends(string name, bool show)
    {
        // Every handler is called for every form event, so each one first filters on its own form
        // name; hide events are ignored.
        if (name == "AnabasisForm" && show && null == MonoSingleton<FormManager>.Instance().Find("ActivelyForm"))
        {
            MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm");
        }
    }


	public static void KingFormDepends(string name, bool show)
	{
		if (name == "KingForm" && show && null == MonoSingleton<FormManager>.Instance().Find("ActivelyForm"))
		{
			MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm");
		}
	}

	public static void PvpDotaFormDepends(string name, bool show)
	{
		if (name == "PvpDotaForm" && show && null == MonoSingleton<FormManager>.Instance().Find("ActivelyForm"))
		{
			MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm");
		}
	}
}
