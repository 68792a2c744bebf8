/*
 * Holds a rank list window whose only behaviour is its close button, which plays the back sound
 * and closes the form through SafeClose using its own form type.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class GangDungeonRanklistForm : Form
{
    public GameObject btn_close;

    void Awake()
    {
        UIEventListener.Get(btn_close).onClick = OnClickClose;
    }


    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONRANKLIST;
    }

    void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        SafeClose(FormType.FORM_TYPE_GANGDUNGEONRANKLIST);
    }
}
