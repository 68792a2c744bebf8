/*
 * Shows one advertisement picture as a form. Awake stores the live form in the static Instance and
 * makes both the close button and the background pop the form. SetTexture swaps in a picture
 * loaded by name, and Update closes the form when the form manager says this form should answer
 * the Escape key.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class AdvertisementForm : Form
{
    private UITexture _texture;
    public static AdvertisementForm Instance { get; private set; }

    void Awake()
    {
        Instance = this;
        _texture = Util.Get<UITexture>(gameObject, "out_texture");
        GameObject btnClose = gameObject.transform.FindChild("out_texture/out_btnClose").gameObject;
        UIEventListener.Get(btnClose).onClick = OnClickClose;
        btnClose = gameObject.transform.FindChild("Bg").gameObject;
        UIEventListener.Get(btnClose).onClick = OnClickClose;
    }

    public override void DoDestroy()
    {
        // Cleared so that callers reading Instance after destruction get null instead of a
        // destroyed form.
        Instance = null;
        base.DoDestroy();
    }

    public void SetTexture(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }

        var tex = Util.LoadTextureImmediate(name);
        // A failed load keeps whatever picture the texture already showed.
        if (tex !=  null && null != tex.texture)
        {
            _texture.mainTexture = tex.texture;
        }
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }
    void OnClickClose(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}
