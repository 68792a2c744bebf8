/*
 * Shows a floating notice icon over a building for one BuildingState. SetBuildingState stores the
 * state, subscribes OnStateChange to its Notification event, places the content, registers this
 * transform with LevelMgr at the building's world position, and then refreshes at once. Clicking
 * the background asks the state to open its form. DoDestroy unsubscribes and removes the state
 * from SimpleBuildingMgr by building type.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class BuildingNtf : UBehaviorEx
{
    UISprite _sprIcon;
    BuildingState _state;
    Transform _goContent;

    void Awake()
    {
        _goContent = Util.Get<Transform>(this.transform, "Info");
        _sprIcon = Util.Get<UISprite>(this.transform, "Info/bg/icon");
        UISprite bg = Util.Get<UISprite>(this.transform, "Info/bg");
        UIEventListener.Get(bg.gameObject).onClick = OnClickBtn;
    }

    private void RefreshUI()
    {
        if (_state == null)
            return;

        if (_state.BuildingStateEnable())
        {
            gameObject.SetActive(true);
            _sprIcon.spriteName = _state.GetBuildingStateSprite();
            // The icon is resized to its atlas sprite's own size. If the sprite name is not found
            // in the atlas, the icon keeps its previous size.
            if (_sprIcon.GetAtlasSprite() != null)
            {
                _sprIcon.width = _sprIcon.GetAtlasSprite().width;
                _sprIcon.height = _sprIcon.GetAtlasSprite().height;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    //更改状态并且固定显示位置
    public void SetBuildingState(BuildingState state, Transform buildTra)
    {
        this._state = state;
        this._state.Notification += OnStateChange;
        //setting localpos
        _goContent.localPosition = state.LocalPos();
        SingletonObj<LevelMgr>.Get().AddUIItem(this.transform, buildTra.position, 20);
        OnStateChange();
    }

    void OnStateChange()
    {
        this.RefreshUI();
    }

    public override void DoDestroy()
    {
        this._state.Notification -= OnStateChange;
        SingleObj<SimpleBuildingMgr>.Inst.RemoveBuildingState(this._state.BuildingType);
        base.DoDestroy();
    }

    void OnClickBtn(GameObject btn)
    {
        if (this._state == null)
            return;
        this._state.OpenForm();
    }
}
