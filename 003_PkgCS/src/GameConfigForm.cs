/*
 * Settings panel for music, sound effects and language, with the values stored in PlayerPrefs.
 * OnOpen loads the two audio flags into toggles. Changing a toggle applies its volume to
 * SoundManager at once, and the close button writes both toggles back as 1 or 0. The language
 * sub-panel marks the toggle of the stored language. Picking a different language stores its code
 * and broadcasts OnLocalize.
 */
using UnityEngine;
using Common = Assets.Scripts.Common;

public class GameConfigForm : Form
{
    public GameObject btn_close;
    public GameObject btn_language;
    public GameObject panel_language;
    public GameObject btn_closeLanguagePanel;
    public GameObject btn_setChineseSimplified;
    public GameObject btn_setChineseTraditional;
    public GameObject btn_setEnglish;
    public UIToggle tg_musicVolume;
    public UIToggle tg_soundeffectVolume;

    void Awake()
    {
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        UIEventListener.Get(btn_language).onClick = OnCLickShowLanguagePanel;
        UIEventListener.Get(btn_closeLanguagePanel).onClick = OnClickCloseLanguagePanel;
        UIEventListener.Get(btn_setChineseSimplified).onClick = OnClickChineseSimplified;
        UIEventListener.Get(btn_setChineseTraditional).onClick = OnClickChineseTraditional;
        UIEventListener.Get(btn_setEnglish).onClick = OnClickEnglish;

        EventDelegate.Add(tg_musicVolume.onChange, OnToggleMusicVoluem);
        EventDelegate.Add(tg_soundeffectVolume.onChange, OnToggleSoundEffectVolume);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GAMECONFIG;
    }

    protected override void OnOpen()
    {
        // A missing key reads as 0, so both toggles start off before anything has been saved.
        int i_enableMusic = PlayerPrefs.GetInt("EnablePlayMusic");
        tg_musicVolume.value = i_enableMusic == 0 ? false : true;

        int i_enableSoundEffect = PlayerPrefs.GetInt("EnablePlaySfx");
        tg_soundeffectVolume.value = i_enableSoundEffect == 0 ? false : true;
    }


    void OnClickClose(GameObject button)
    {

        // The toggle states are saved only here, when the close button is clicked. Their volumes
        // were already applied by the toggle handlers.
        PlayerPrefs.SetInt("EnablePlayMusic", tg_musicVolume.value == true ? 1 : 0);
        PlayerPrefs.SetInt("EnablePlaySfx", tg_soundeffectVolume.value == true ? 1 : 0);
        Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_GAMECONFIG);
    }

    void OnCLickShowLanguagePanel(GameObject button)
    {
        NGUITools.SetActive(panel_language, true);
        RefreshCurrentLanguage();
    }

    void RefreshCurrentLanguage()
    {
        string languageName = PlayerPrefs.GetString("Language", "");
        // No stored language selects the simplified-Chinese toggle by default.
        if (string.IsNullOrEmpty(languageName))
        {
            btn_setChineseSimplified.GetComponent<UIToggle>().value = true;
        }
        else
        {
            switch (languageName)
            {
                case "zh_cn":
                    btn_setChineseSimplified.GetComponent<UIToggle>().value = true;
                    break;
                case "zh_tw":
                    btn_setChineseTraditional.GetComponent<UIToggle>().value = true;
                    break;
                // Any other code, "en" included, sets no toggle, so the panel keeps its previous
                // selection.
                default:
                    break;
            }
        }

    }

    void OnClickCloseLanguagePanel(GameObject button)
    {
        NGUITools.SetActive(panel_language, false);
        Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    void OnClickChineseSimplified(GameObject button)
    {
        string languageName = PlayerPrefs.GetString("Language");
        // Clicking the language that is already stored does nothing. With nothing stored, any
        // choice is saved.
        if (string.IsNullOrEmpty(languageName) || languageName != "zh_cn")
        {
            SetLanguage("zh_cn");

        }
    }

    void OnClickChineseTraditional(GameObject button)
    {
        string languageName = PlayerPrefs.GetString("Language");
        if (string.IsNullOrEmpty(languageName) || languageName != "zh_tw")
        {
            SetLanguage("zh_tw");
        }
    }

    void OnClickEnglish(GameObject button)
    {
        string languageName = PlayerPrefs.GetString("Language");
        if (string.IsNullOrEmpty(languageName) || languageName != "en")
        {
            SetLanguage("en");
        }
    }

    void SetLanguage(string languageName)
    {
        PlayerPrefs.SetString("Language", languageName);
        // NGUI sends OnLocalize to every UIRoot hierarchy so that localized widgets can refresh
        // their text.
        UIRoot.Broadcast("OnLocalize");
    }

    void OnToggleMusicVoluem()
    {
        // The toggle maps to full volume or silence only, with no level in between.
        Common.MonoSingleton<SoundManager>.Instance().BgmVolume = (tg_musicVolume.value == true ? 1.0f : 0.0f);
    }

    void OnToggleSoundEffectVolume()
    {
        // Same on/off mapping as the music toggle, applied to sound effects.
        Common.MonoSingleton<SoundManager>.Instance().SfxVolume = (tg_soundeffectVolume.value == true ? 1.0f : 0.0f);
    }
}
