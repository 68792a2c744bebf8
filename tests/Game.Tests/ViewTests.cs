using System.Text;
using Assets.Scripts.Common;
using GameRes.Common;
using UnityEngine;
using Xunit;

/// <summary>A view as the game opens it: ResManager reads the gzipped bundle, ResPrefabObj builds the form, FormManager pushes it.</summary>
[Collection("Engine")]
public class ViewTests
{
    [Fact]
    public void Login_view_opens_with_its_panels_bound_and_its_button_reaches_the_handler()
    {
        LoginTests.NewScene();
        System.Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", LoginTests.Streaming);
        System.Environment.SetEnvironmentVariable("GAME_RESOURCES_PATH", System.IO.Path.Combine(LoginTests.Player, "Resources"));
        LoginTests.Views("loginstate", "menupopupwatting");
        ResCommon.EnableUpdateAsset = true;
        new GameObject("FormRoot");
        new GameObject("UI Root").AddComponent<FormManager>();
        using var list = new LocalServer(ctx => Encoding.UTF8.GetBytes("7,1,7,Area Seven,127.0.0.1:1\n"));
        Const.ServerRootUrl = list.Url + "/";

        LoginState form = (LoginState)MonoSingleton<FormManager>.Instance().PushForm("LoginState");
        form.SetUIState(LoginState.UIState.UI_HOME);
        Assert.Same(form, LoginState.Instance);
        Assert.NotNull(form.GetLoginPanelHome.UserName);
        Assert.False(form.LoginPanelStart.gameObject.activeSelf);

        UICamera.Notify(form.transform.Find("Home/BtnLogin").gameObject, "OnClick", null);
        Assert.True(EngineLoop.RunUntil(() => form.LoginPanelStart.gameObject.activeSelf, 300));
        Assert.Equal("Area Seven", form.LoginPanelStart.SvrName);

        // Going back to the main form, which is not on the stack, closes the login form and stops at the empty stack.
        FormManager forms = MonoSingleton<FormManager>.Instance();
        var pop = new System.Threading.Thread(() => forms.PopAllFormUntilType(FormType.FORM_TYPE_MAIN)) { IsBackground = true };
        pop.Start();
        Assert.True(pop.Join(10000));
        Assert.Equal(0, forms.GetFormStackNum());
    }
}
