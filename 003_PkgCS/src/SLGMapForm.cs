/*
 * Runs the map-scene HUD. Awake binds the form's named child widgets and their click handlers
 * through DoRegisterItem. After that, a grid or march click opens one popup panel through PopUp.
 * The popup's buttons act on the selected cell in _preCell, or on the troop in _currentTroopId and
 * _currentSelectedTroop. Troop, gathering and gang events from other managers keep the team list,
 * the in-scene gathering tips and the map header current. Update refreshes the home-direction
 * sign, the centre coordinate readout and the leave-map countdown every frame. Floating city
 * flags, name labels and gathering tips are cloned from hidden templates and registered with
 * LevelMgr so they follow their world positions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using System;

//地图场景的UI操作类
public class SLGMapForm : Form
{
    /// <summary>
    /// Each read-only property below returns a private field that DoRegisterItem fills from a child
    /// path, and the field name mirrors that path. If a child is renamed or moved in the prefab,
    /// the matching path string in DoRegisterItem has to change with it, because the fields are
    /// used without further lookup.
    /// </summary>
    public UnityEngine.Transform mapitem_cityname { get { return _mapitem_cityname; } }
    private UnityEngine.Transform _mapitem_cityname;
    public UILabel mapitem_cityname_info_lb { get { return _mapitem_cityname_info_lb; } }
    private UILabel _mapitem_cityname_info_lb;
    public UnityEngine.Transform mapitem_cityflag { get { return _mapitem_cityflag; } }
    private UnityEngine.Transform _mapitem_cityflag;
    public UISprite mapitem_cityflag_flag { get { return _mapitem_cityflag_flag; } }
    private UISprite _mapitem_cityflag_flag;
    public UISprite returnmymap { get { return _returnmymap; } }
    private UISprite _returnmymap;
    public UnityEngine.Transform portal { get { return _portal; } }
    private UnityEngine.Transform _portal;
    public UILabel portal_portal_info_portal_countdown { get { return _portal_portal_info_portal_countdown; } }
    private UILabel _portal_portal_info_portal_countdown;
    public UnityEngine.Transform monsterinfo { get { return _monsterinfo; } }
    private UnityEngine.Transform _monsterinfo;
    public UIButton monsterinfo_root_hold { get { return _monsterinfo_root_hold; } }
    private UIButton _monsterinfo_root_hold;
    public UIButton monsterinfo_root_Detect { get { return _monsterinfo_root_Detect; } }
    private UIButton _monsterinfo_root_Detect;
    public UIButton monsterinfo_root_detail { get { return _monsterinfo_root_detail; } }
    private UIButton _monsterinfo_root_detail;
    public UILabel monsterinfo_root_coord_Label { get { return _monsterinfo_root_coord_Label; } }
    private UILabel _monsterinfo_root_coord_Label;
    public UnityEngine.Transform marchroot { get { return _marchroot; } }
    private UnityEngine.Transform _marchroot;
    public UnityEngine.Transform marchroot_n_Marchspr { get { return _marchroot_n_Marchspr; } }
    private UnityEngine.Transform _marchroot_n_Marchspr;
    public UIButton btn_back { get { return _btn_back; } }
    private UIButton _btn_back;
    public UnityEngine.Transform troopinfo { get { return _troopinfo; } }
    private UnityEngine.Transform _troopinfo;
    public UIButton troopinfo_root_acc { get { return _troopinfo_root_acc; } }
    private UIButton _troopinfo_root_acc;
    public UIButton troopinfo_root_back { get { return _troopinfo_root_back; } }
    private UIButton _troopinfo_root_back;
    public UIButton troopinfo_root_troop { get { return _troopinfo_root_troop; } }
    private UIButton _troopinfo_root_troop;
    public UILabel troopinfo_root_coord_time { get { return _troopinfo_root_coord_time; } }
    private UILabel _troopinfo_root_coord_time;
    public UILabel troopinfo_root_coord_teamName { get { return _troopinfo_root_coord_teamName; } }
    private UILabel _troopinfo_root_coord_teamName;
    public UILabel troopinfo_root_coord_state { get { return _troopinfo_root_coord_state; } }
    private UILabel _troopinfo_root_coord_state;
    public UnityEngine.Transform mapname { get { return _mapname; } }
    private UnityEngine.Transform _mapname;
    public UISprite mapname_bg_left { get { return _mapname_bg_left; } }
    private UISprite _mapname_bg_left;
    public UISprite mapname_bg_right { get { return _mapname_bg_right; } }
    private UISprite _mapname_bg_right;
    public UILabel mapname_Label { get { return _mapname_Label; } }
    private UILabel _mapname_Label;
    public UnityEngine.Transform mapname_rfbg { get { return _mapname_rfbg; } }
    private UnityEngine.Transform _mapname_rfbg;
    public UnityEngine.Transform mapname_lfbg { get { return _mapname_lfbg; } }
    private UnityEngine.Transform _mapname_lfbg;
    public UISprite mapname_lfbg_flag { get { return _mapname_lfbg_flag; } }
    private UISprite _mapname_lfbg_flag;
    public UnityEngine.Transform resExploit { get { return _resExploit; } }
    private UnityEngine.Transform _resExploit;
    public UISprite resExploit_arr_State { get { return _resExploit_arr_State; } }
    private UISprite _resExploit_arr_State;
    public UnityEngine.Transform Oreinfo { get { return _Oreinfo; } }
    private UnityEngine.Transform _Oreinfo;
    public UIButton Oreinfo_root_back { get { return _Oreinfo_root_back; } }
    private UIButton _Oreinfo_root_back;
    public UIButton Oreinfo_root_atk { get { return _Oreinfo_root_atk; } }
    private UIButton _Oreinfo_root_atk;
    public UIButton Oreinfo_root_detect { get { return _Oreinfo_root_detect; } }
    private UIButton _Oreinfo_root_detect;
    public UIButton Oreinfo_root_troopinfo { get { return _Oreinfo_root_troopinfo; } }
    private UIButton _Oreinfo_root_troopinfo;
    public UIButton Oreinfo_root_lordInfo { get { return _Oreinfo_root_lordInfo; } }
    private UIButton _Oreinfo_root_lordInfo;
    public UIButton Oreinfo_root_hold { get { return _Oreinfo_root_hold; } }
    private UIButton _Oreinfo_root_hold;
    public UILabel Oreinfo_root_coord_holdName { get { return _Oreinfo_root_coord_holdName; } }
    private UILabel _Oreinfo_root_coord_holdName;
    public UILabel Oreinfo_root_coord_resLabel { get { return _Oreinfo_root_coord_resLabel; } }
    private UILabel _Oreinfo_root_coord_resLabel;
    public UISprite Oreinfo_root_coord_sprResIcon { get { return _Oreinfo_root_coord_sprResIcon; } }
    private UISprite _Oreinfo_root_coord_sprResIcon;
    public UILabel Oreinfo_root_coord_Label { get { return _Oreinfo_root_coord_Label; } }
    private UILabel _Oreinfo_root_coord_Label;
    public UnityEngine.Transform gotocoord { get { return _gotocoord; } }
    private UnityEngine.Transform _gotocoord;
    public UIInput gotocoord_Y_coord { get { return _gotocoord_Y_coord; } }
    private UIInput _gotocoord_Y_coord;
    public UIInput gotocoord_X_coord { get { return _gotocoord_X_coord; } }
    private UIInput _gotocoord_X_coord;
    public UIButton gotocoord_ok { get { return _gotocoord_ok; } }
    private UIButton _gotocoord_ok;
    public UIButton gotocoord_close { get { return _gotocoord_close; } }
    private UIButton _gotocoord_close;
    public UnityEngine.Transform gohome { get { return _gohome; } }
    private UnityEngine.Transform _gohome;
    public UnityEngine.Transform gohome_rotation { get { return _gohome_rotation; } }
    private UnityEngine.Transform _gohome_rotation;
    public UILabel gohome_Label { get { return _gohome_Label; } }
    private UILabel _gohome_Label;
    public UIButton gohome_spO { get { return _gohome_spO; } }
    private UIButton _gohome_spO;
    public UnityEngine.Transform gridinfo { get { return _gridinfo; } }
    private UnityEngine.Transform _gridinfo;
    public UIButton gridinfo_root_march { get { return _gridinfo_root_march; } }
    private UIButton _gridinfo_root_march;
    public UIButton gridinfo_root_movecity { get { return _gridinfo_root_movecity; } }
    private UIButton _gridinfo_root_movecity;
    public UILabel gridinfo_root_coord_Label { get { return _gridinfo_root_coord_Label; } }
    private UILabel _gridinfo_root_coord_Label;
    public UnityEngine.Transform cityinfo { get { return _cityinfo; } }
    private UnityEngine.Transform _cityinfo;
    public UIButton cityinfo_root_hold { get { return _cityinfo_root_hold; } }
    private UIButton _cityinfo_root_hold;
    public UIButton cityinfo_root_gather { get { return _cityinfo_root_gather; } }
    private UIButton _cityinfo_root_gather;
    public UIButton cityinfo_root_reinforcement { get { return _cityinfo_root_reinforcement; } }
    private UIButton _cityinfo_root_reinforcement;
    public UILabel cityinfo_root_reinforcement_rfmlabel_label { get { return _cityinfo_root_reinforcement_rfmlabel_label; } }
    private UILabel _cityinfo_root_reinforcement_rfmlabel_label;
    public UIButton cityinfo_root_city { get { return _cityinfo_root_city; } }
    private UIButton _cityinfo_root_city;
    public UIButton cityinfo_root_Detect { get { return _cityinfo_root_Detect; } }
    private UIButton _cityinfo_root_Detect;
    public UIButton cityinfo_root_Back { get { return _cityinfo_root_Back; } }
    private UIButton _cityinfo_root_Back;
    public UIButton cityinfo_root_detail { get { return _cityinfo_root_detail; } }
    private UIButton _cityinfo_root_detail;
    public UILabel cityinfo_root_coord_Label { get { return _cityinfo_root_coord_Label; } }
    private UILabel _cityinfo_root_coord_Label;
    public UnityEngine.Transform movecity { get { return _movecity; } }
    private UnityEngine.Transform _movecity;
    public UITexture movecity_citytexture { get { return _movecity_citytexture; } }
    private UITexture _movecity_citytexture;
    public UIButton movecity_ok { get { return _movecity_ok; } }
    private UIButton _movecity_ok;
    public UISprite movecity_ok_itemicon { get { return _movecity_ok_itemicon; } }
    private UISprite _movecity_ok_itemicon;
    public UISprite movecity_ok_unit { get { return _movecity_ok_unit; } }
    private UISprite _movecity_ok_unit;
    public UILabel movecity_ok_num { get { return _movecity_ok_num; } }
    private UILabel _movecity_ok_num;
    public UIButton movecity_cancle { get { return _movecity_cancle; } }

    private UIButton _movecity_cancle;

    public UnityEngine.Transform gridcoord { get { return _gridcoord; } }
    private UnityEngine.Transform _gridcoord;
    public UIButton gridcoord_coord { get { return _gridcoord_coord; } }
    private UIButton _gridcoord_coord;
    public UILabel gridcoord_coord_lb { get { return _gridcoord_coord_lb; } }
    private UILabel _gridcoord_coord_lb;
    /// <summary>
    /// The team grid draws one slot per entry of _dataProvider. Awake makes the hidden slot below
    /// its row template.
    /// </summary>
    public UIItemGrid TeamInfo_gridTeam { get { return _TeamInfo_gridTeam; } }
    private UIItemGrid _TeamInfo_gridTeam;
    public UIButton TeamInfo_gridTeam_zLastOne_btnMore { get { return _TeamInfo_gridTeam_zLastOne_btnMore; } }
    private UIButton _TeamInfo_gridTeam_zLastOne_btnMore;
    public UILabel TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown { get { return _TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown; } }
    private UILabel _TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown;
    public UILabel TeamInfo_gridTeam_zLastOne_btnMore_lblMore { get { return _TeamInfo_gridTeam_zLastOne_btnMore_lblMore; } }
    private UILabel _TeamInfo_gridTeam_zLastOne_btnMore_lblMore;
    public UISprite TeamInfo_gridTeam_slot_OutTeamSlot { get { return _TeamInfo_gridTeam_slot_OutTeamSlot; } }
    private UISprite _TeamInfo_gridTeam_slot_OutTeamSlot;

    public UnityEngine.Transform leaving { get { return _leaving; } }
    private UnityEngine.Transform _leaving;
    public UILabel leaving_timelb { get { return _leaving_timelb; } }
    private UILabel _leaving_timelb;
    public UISlider leaving_slider { get { return _leaving_slider; } }
    private UISlider _leaving_slider;

    /// <summary>
    /// Cell the player last selected. The popup action handlers read its gridData and coordinates,
    /// so OnGridClick or SetNowCell must have set it before those buttons can be pressed.
    /// </summary>
    private FRI_CellItem _preCell;
    /// <summary>
    /// Cached shortcut bar transform. UpdateChangeUI pushes the shortcut only while this is null,
    /// so the shortcut is created once per form instance.
    /// </summary>
    private UnityEngine.Transform rightCut;
    /// <summary>
    /// Cached player head cut. UpdateChangeUI creates it at most once and RefreshPlayerLevel
    /// forwards attribute changes to it.
    /// </summary>
    private PlayerHeadCut playerCut;
    /// <summary>
    /// Gate cut pushed by OnOpen outside opera maps. UpdateChangeUI configures it only when it
    /// exists.
    /// </summary>
    public GateCut gateCut;
    /// <summary>
    /// Troop the open popup refers to, or 0 for none. RefreshMonsterUi, RefreshOreUi and
    /// OnMarchSprClick set it, and the recall, detail and ore countdown code read it.
    /// </summary>
    private ulong _currentTroopId;
    /// <summary>
    /// Troop picked in OnMarchSprClick. TroopTimeCntDown counts down its dwOverTime, and the recall
    /// and speed-up buttons pass it to UseMarchItems.
    /// </summary>
    private TroopsInfo _currentSelectedTroop;
    /// <summary>
    /// Task cut component, filled by OnOpen when the map is not an opera map.
    /// </summary>
    public TaskCut TaskCut;

    /// <summary>
    /// Resolves each widget by its path under this form and assigns its click handler through
    /// UIEventListener. Awake calls this first because every later step, PopUp(eMax) included,
    /// dereferences these fields. Assigning onClick replaces any handler already on that object
    /// instead of adding a second one.
    /// </summary>
    private void DoRegisterItem()
    {

        _mapitem_cityname = Util.Get<UnityEngine.Transform>(gameObject, "mapitem/out_cityname");

        _mapitem_cityname_info_lb = Util.Get<UILabel>(gameObject, "mapitem/out_cityname/info/out_lb");

        _mapitem_cityflag = Util.Get<UnityEngine.Transform>(gameObject, "mapitem/out_cityflag");

        _mapitem_cityflag_flag = Util.Get<UISprite>(gameObject, "mapitem/out_cityflag/out_flag");

        _returnmymap = Util.Get<UISprite>(gameObject, "out_returnmymap");
        UIEventListener.Get(_returnmymap.gameObject).onClick = returnmymapClick;

        _portal = Util.Get<UnityEngine.Transform>(gameObject, "out_portal");

        _portal_portal_info_portal_countdown = Util.Get<UILabel>(gameObject, "out_portal/portal_info/out_portal_countdown");

        _monsterinfo = Util.Get<UnityEngine.Transform>(gameObject, "out_monsterinfo");

        _monsterinfo_root_hold = Util.Get<UIButton>(gameObject, "out_monsterinfo/root/out_hold");
        UIEventListener.Get(_monsterinfo_root_hold.gameObject).onClick = monsterinfo_root_holdClick;

        _monsterinfo_root_Detect = Util.Get<UIButton>(gameObject, "out_monsterinfo/root/out_Detect");
        UIEventListener.Get(_monsterinfo_root_Detect.gameObject).onClick = monsterinfo_root_DetectClick;

        _monsterinfo_root_detail = Util.Get<UIButton>(gameObject, "out_monsterinfo/root/out_detail");
        UIEventListener.Get(_monsterinfo_root_detail.gameObject).onClick = monsterinfo_root_detailClick;

        _monsterinfo_root_coord_Label = Util.Get<UILabel>(gameObject, "out_monsterinfo/root/coord/out_Label");

        _marchroot = Util.Get<UnityEngine.Transform>(gameObject, "out_marchroot");

        _marchroot_n_Marchspr = Util.Get<UnityEngine.Transform>(gameObject, "out_marchroot/out_n_Marchspr");

        _btn_back = Util.Get<UIButton>(gameObject, "out_btn_back");
        UIEventListener.Get(_btn_back.gameObject).onClick = btn_backClick;

        _troopinfo = Util.Get<UnityEngine.Transform>(gameObject, "out_troopinfo");

        _troopinfo_root_acc = Util.Get<UIButton>(gameObject, "out_troopinfo/root/out_acc");
        UIEventListener.Get(_troopinfo_root_acc.gameObject).onClick = troopinfo_root_accClick;

        _troopinfo_root_back = Util.Get<UIButton>(gameObject, "out_troopinfo/root/out_back");
        UIEventListener.Get(_troopinfo_root_back.gameObject).onClick = troopinfo_root_backClick;

        _troopinfo_root_troop = Util.Get<UIButton>(gameObject, "out_troopinfo/root/out_troop");
        UIEventListener.Get(_troopinfo_root_troop.gameObject).onClick = troopinfo_root_troopClick;

        _troopinfo_root_coord_time = Util.Get<UILabel>(gameObject, "out_troopinfo/root/coord/out_time");
        // The time label is clickable too: troopinfo_root_coord_timeClick moves the camera to the
        // selected troop's target.
        UIEventListener.Get(_troopinfo_root_coord_time.gameObject).onClick = troopinfo_root_coord_timeClick;

        _troopinfo_root_coord_teamName = Util.Get<UILabel>(gameObject, "out_troopinfo/root/coord/out_teamName");

        _troopinfo_root_coord_state = Util.Get<UILabel>(gameObject, "out_troopinfo/root/coord/out_state");

        _mapname = Util.Get<UnityEngine.Transform>(gameObject, "out_mapname");

        _mapname_bg_left = Util.Get<UISprite>(gameObject, "out_mapname/bg/out_left");

        _mapname_bg_right = Util.Get<UISprite>(gameObject, "out_mapname/bg/out_right");

        _mapname_Label = Util.Get<UILabel>(gameObject, "out_mapname/out_Label");

        _mapname_rfbg = Util.Get<UnityEngine.Transform>(gameObject, "out_mapname/out_rfbg");

        _mapname_lfbg = Util.Get<UnityEngine.Transform>(gameObject, "out_mapname/out_lfbg");

        _mapname_lfbg_flag = Util.Get<UISprite>(gameObject, "out_mapname/out_lfbg/out_flag");

        _resExploit = Util.Get<UnityEngine.Transform>(gameObject, "out_resExploit");

        _resExploit_arr_State = Util.Get<UISprite>(gameObject, "out_resExploit/arr/out_State");

        _Oreinfo = Util.Get<UnityEngine.Transform>(gameObject, "out_Oreinfo");

        _Oreinfo_root_back = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_back");
        UIEventListener.Get(_Oreinfo_root_back.gameObject).onClick = Oreinfo_root_backClick;

        _Oreinfo_root_atk = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_atk");
        UIEventListener.Get(_Oreinfo_root_atk.gameObject).onClick = Oreinfo_root_atkClick;

        _Oreinfo_root_detect = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_detect");
        UIEventListener.Get(_Oreinfo_root_detect.gameObject).onClick = Oreinfo_root_detectClick;

        _Oreinfo_root_troopinfo = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_troopinfo");
        UIEventListener.Get(_Oreinfo_root_troopinfo.gameObject).onClick = Oreinfo_root_troopinfoClick;

        _Oreinfo_root_lordInfo = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_lordInfo");
        UIEventListener.Get(_Oreinfo_root_lordInfo.gameObject).onClick = Oreinfo_root_lordInfoClick;

        _Oreinfo_root_hold = Util.Get<UIButton>(gameObject, "out_Oreinfo/root/out_hold");
        UIEventListener.Get(_Oreinfo_root_hold.gameObject).onClick = Oreinfo_root_holdClick;

        _Oreinfo_root_coord_holdName = Util.Get<UILabel>(gameObject, "out_Oreinfo/root/coord/out_holdName");

        _Oreinfo_root_coord_resLabel = Util.Get<UILabel>(gameObject, "out_Oreinfo/root/coord/out_resLabel");

        _Oreinfo_root_coord_sprResIcon = Util.Get<UISprite>(gameObject, "out_Oreinfo/root/coord/out_sprResIcon");

        _Oreinfo_root_coord_Label = Util.Get<UILabel>(gameObject, "out_Oreinfo/root/coord/out_Label");

        _gotocoord = Util.Get<UnityEngine.Transform>(gameObject, "out_gotocoord");

        _gotocoord_Y_coord = Util.Get<UIInput>(gameObject, "out_gotocoord/Y/out_coord");
        // Both coordinate inputs get click handlers, but those handlers are empty; the typed
        // values are read only in gotocoord_okClick.
        UIEventListener.Get(_gotocoord_Y_coord.gameObject).onClick = gotocoord_Y_coordClick;

        _gotocoord_X_coord = Util.Get<UIInput>(gameObject, "out_gotocoord/X/out_coord");
        UIEventListener.Get(_gotocoord_X_coord.gameObject).onClick = gotocoord_X_coordClick;

        _gotocoord_ok = Util.Get<UIButton>(gameObject, "out_gotocoord/out_ok");
        UIEventListener.Get(_gotocoord_ok.gameObject).onClick = gotocoord_okClick;

        _gotocoord_close = Util.Get<UIButton>(gameObject, "out_gotocoord/out_close");
        UIEventListener.Get(_gotocoord_close.gameObject).onClick = gotocoord_closeClick;

        _gohome = Util.Get<UnityEngine.Transform>(gameObject, "out_gohome");

        _gohome_rotation = Util.Get<UnityEngine.Transform>(gameObject, "out_gohome/out_rotation");

        _gohome_Label = Util.Get<UILabel>(gameObject, "out_gohome/out_Label");

        _gohome_spO = Util.Get<UIButton>(gameObject, "out_gohome/out_spO");
        UIEventListener.Get(_gohome_spO.gameObject).onClick = gohome_spOClick;

        _gridinfo = Util.Get<UnityEngine.Transform>(gameObject, "out_gridinfo");

        _gridinfo_root_march = Util.Get<UIButton>(gameObject, "out_gridinfo/root/out_march");
        UIEventListener.Get(_gridinfo_root_march.gameObject).onClick = gridinfo_root_marchClick;

        _gridinfo_root_movecity = Util.Get<UIButton>(gameObject, "out_gridinfo/root/out_movecity");
        UIEventListener.Get(_gridinfo_root_movecity.gameObject).onClick = gridinfo_root_movecityClick;

        _gridinfo_root_coord_Label = Util.Get<UILabel>(gameObject, "out_gridinfo/root/coord/out_Label");

        _cityinfo = Util.Get<UnityEngine.Transform>(gameObject, "out_cityinfo");

        _cityinfo_root_hold = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_hold");
        UIEventListener.Get(_cityinfo_root_hold.gameObject).onClick = cityinfo_root_holdClick;

        _cityinfo_root_gather = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_gather");
        UIEventListener.Get(_cityinfo_root_gather.gameObject).onClick = cityinfo_root_gatherClick;

        _cityinfo_root_reinforcement = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_reinforcement");
        UIEventListener.Get(_cityinfo_root_reinforcement.gameObject).onClick = cityinfo_root_reinforcementClick;

        _cityinfo_root_reinforcement_rfmlabel_label = Util.Get<UILabel>(gameObject, "out_cityinfo/root/out_reinforcement/rfmlabel/out_label");

        _cityinfo_root_city = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_city");
        UIEventListener.Get(_cityinfo_root_city.gameObject).onClick = cityinfo_root_cityClick;

        _cityinfo_root_Detect = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_Detect");
        UIEventListener.Get(_cityinfo_root_Detect.gameObject).onClick = cityinfo_root_DetectClick;

        _cityinfo_root_Back = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_Back");
        UIEventListener.Get(_cityinfo_root_Back.gameObject).onClick = cityinfo_root_BackClick;

        _cityinfo_root_detail = Util.Get<UIButton>(gameObject, "out_cityinfo/root/out_detail");
        UIEventListener.Get(_cityinfo_root_detail.gameObject).onClick = cityinfo_root_detailClick;

        _cityinfo_root_coord_Label = Util.Get<UILabel>(gameObject, "out_cityinfo/root/coord/out_Label");

        _movecity = Util.Get<UnityEngine.Transform>(gameObject, "out_movecity");

        _movecity_citytexture = Util.Get<UITexture>(gameObject, "out_movecity/out_citytexture");

        _movecity_ok = Util.Get<UIButton>(gameObject, "out_movecity/out_ok");
        UIEventListener.Get(_movecity_ok.gameObject).onClick = movecity_okClick;

        _movecity_ok_itemicon = Util.Get<UISprite>(gameObject, "out_movecity/out_ok/out_itemicon");

        _movecity_ok_unit = Util.Get<UISprite>(gameObject, "out_movecity/out_ok/out_unit");

        _movecity_ok_num = Util.Get<UILabel>(gameObject, "out_movecity/out_ok/out_num");

        _movecity_cancle = Util.Get<UIButton>(gameObject, "out_movecity/out_cancle");
        UIEventListener.Get(_movecity_cancle.gameObject).onClick = movecity_cancleClick;

        _gridcoord = Util.Get<UnityEngine.Transform>(gameObject, "out_gridcoord");

        _gridcoord_coord = Util.Get<UIButton>(gameObject, "out_gridcoord/out_coord");
        UIEventListener.Get(_gridcoord_coord.gameObject).onClick = gridcoord_coordClick;

        _gridcoord_coord_lb = Util.Get<UILabel>(gameObject, "out_gridcoord/out_coord/out_lb");

        // The team grid and its more button live outside the popup panels, so PopUp never hides
        // them.
        _TeamInfo_gridTeam = Util.Get<UIItemGrid>(gameObject, "TeamInfo/out_gridTeam");

        _TeamInfo_gridTeam_zLastOne_btnMore = Util.Get<UIButton>(gameObject, "TeamInfo/out_gridTeam/zLastOne/out_btnMore");
        UIEventListener.Get(_TeamInfo_gridTeam_zLastOne_btnMore.gameObject).onClick = TeamInfo_gridTeam_zLastOne_btnMoreClick;

        _TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown = Util.Get<UILabel>(gameObject, "TeamInfo/out_gridTeam/zLastOne/out_btnMore/out_lblUpOrDown");

        _TeamInfo_gridTeam_zLastOne_btnMore_lblMore = Util.Get<UILabel>(gameObject, "TeamInfo/out_gridTeam/zLastOne/out_btnMore/out_lblMore");

        _TeamInfo_gridTeam_slot_OutTeamSlot = Util.Get<UISprite>(gameObject, "TeamInfo/out_gridTeam/out_slot_OutTeamSlot");
        UIEventListener.Get(_TeamInfo_gridTeam_slot_OutTeamSlot.gameObject).onClick = TeamInfo_gridTeam_slot_OutTeamSlotClick;

        _leaving = Util.Get<UnityEngine.Transform>(gameObject, "out_leaving");

        _leaving_timelb = Util.Get<UILabel>(gameObject, "out_leaving/out_timelb");

        _leaving_slider = Util.Get<UISlider>(gameObject, "out_leaving/out_slider");

    }

    /// <summary>
    /// Map control of the last clicked cell. OnGridClick replaces it, and the coordinate readout,
    /// the jump-to-coordinate dialog and the move-city flow all call through it.
    /// </summary>
    public GridMapControl gridMapControl
    {
        get
        {
            return this._gridMapControl;
        }
        set
        {
            _gridMapControl = value;
        }
    }

    private GridMapControl _gridMapControl = null;
    /// <summary>
    /// Follow-camera item for the city panel. _gridInfoUI is shared by the grid, ore and monster
    /// panels, because PopUp shows only one of them at a time. Awake registers both with LevelMgr
    /// once; later code only changes their root and position.
    /// </summary>
    private ItemFollowUICam _cityInfoUI = null;
    private ItemFollowUICam _gridInfoUI = null;
    /// <summary>
    /// Screen-edge sign pointing to the home position given by SetGoHomePos. UpdateGoHomeSign ticks
    /// it every frame.
    /// </summary>
    private OnScreenSign _screenSign = null;
    /// <summary>
    /// While true, OnGridClick ignores clicks. Each open method resets it to false.
    /// </summary>
    private bool haveDelayAction = false;
    /// <summary>
    /// Castle texture loaded for the move-city preview. It is released before a new load and in
    /// DoDestroy.
    /// </summary>
    private ResTexture cityTexture = null;
    /// <summary>
    /// Gates UpdateMoveCityUIPos, so the confirm button tracks placement validity only when the
    /// move can be paid for.
    /// </summary>
    private bool canMoveCity = false;
    /// <summary>
    /// Item chosen to pay for moving the city. It stays 0 when diamonds pay, or when neither item
    /// nor diamonds are enough.
    /// </summary>
    private uint moveCityItemId = 0;
    /// <summary>
    /// Rows shown in the team grid. ShowTroopsInfo rebuilds the list, and OnMyTroopsInfoUpdata
    /// patches single rows in place.
    /// </summary>
    private List<UIItemData> _dataProvider = new List<UIItemData>();
    /// <summary>
    /// False limits the team grid to two troops; the more button toggles it, and OnOpen resets it
    /// to false.
    /// </summary>
    private bool _showAllTroops = false;
    /// <summary>
    /// Gathering tips currently shown in the scene, keyed by troop id, so one troop never gets two
    /// tips.
    /// </summary>
    private Dictionary<ulong, UIItemInScene> _oreTipItemsFollowUICam = new Dictionary<ulong, UIItemInScene>();
    /// <summary>
    /// Pool of hidden gathering tips; GetUIItemInScene reuses these before cloning a new one.
    /// </summary>
    private List<UIItemInScene> _oreTipItems = new List<UIItemInScene>();
    /// <summary>
    /// Popup currently open, where eMax means none. ShowGridInfo reads it to decide between closing
    /// and opening.
    /// </summary>
    private EPopUpType lastPopState = EPopUpType.eMax;
    /// <summary>
    /// Scratch list handed to TroopinfoDetailForm; it is cleared before each use.
    /// </summary>
    private List<MyTroopsInfo> _currTroops = new List<MyTroopsInfo>();
    /// <summary>
    /// Parent of the flag and name templates. Cloned city flags and names are moved here and found
    /// again by name.
    /// </summary>
    private UnityEngine.Transform mapItemRoot = null;

    /// <summary>
    /// Set in Awake and cleared in DoDestroy, so static callers see null between map scenes.
    /// </summary>
    public static SLGMapForm Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Target offsets for popup buttons, keyed by how many buttons are visible (1 to 4). Awake
    /// fills the table and SetBtnPosition reads it.
    /// </summary>
    private Dictionary<byte, List<Vector3>> _btnPosSettings = new Dictionary<byte, List<Vector3>>();
    /// <summary>
    /// TweenPosition components of the visible buttons found by the last SetBtnPosition call, in
    /// child order.
    /// </summary>
    private List<TweenPosition> _btnTweenPs = new List<TweenPosition>();

    private void Awake()
    {
        // Fields must be bound before Instance is published and before the templates are hidden.
        // PopUp(eMax) below also needs every panel bound.
        DoRegisterItem();
        Instance = this;
        //设置mapitem隐藏
        NGUITools.SetActive(mapitem_cityflag.gameObject, false);
        NGUITools.SetActive(mapitem_cityname.gameObject, false);

        // Builds the layout table. One button sits above at (0,125). Two sit left and right at
        // ±115. Three put the top slot between those two. Four replace the top slot with two
        // raised slots at (±60,115). Offsets are handed to buttons in child order, left to right.
        for (byte i = 1; i <= 4; ++i)
        {
            _btnPosSettings[i] = new List<Vector3>();
            switch (i)
            {
                case 1:
                    _btnPosSettings[i].Add(new Vector3(0f, 125f, 0f));
                    break;
                case 2:
                    _btnPosSettings[i].Add(new Vector3(-115f, 0f, 0f));
                    _btnPosSettings[i].Add(new Vector3(115f, 0f, 0f));
                    break;
                case 3:
                    _btnPosSettings[i].Add(new Vector3(-115f, 0f, 0f));
                    _btnPosSettings[i].Add(new Vector3(0f, 125f, 0f));
                    _btnPosSettings[i].Add(new Vector3(115f, 0f, 0f));
                    break;
                case 4:
                    _btnPosSettings[i].Add(new Vector3(-115f, 0f, 0f));
                    _btnPosSettings[i].Add(new Vector3(-60f, 115f, 0f));
                    _btnPosSettings[i].Add(new Vector3(60f, 115f, 0f));
                    _btnPosSettings[i].Add(new Vector3(115f, 0f, 0f));
                    break;
                default:
                    break;
            }
        }

        // Hides every popup panel and records eMax, so the first empty-cell click opens the grid
        // panel instead of closing something.
        PopUp(EPopUpType.eMax);

        _preCell = null;

        _cityInfoUI = new ItemFollowUICam();
        _gridInfoUI = new ItemFollowUICam();

        // Registering with LevelMgr lets these items follow world points. Later code only resets
        // their position and root.
        SingletonObj<LevelMgr>.Get().AddUIItem(_cityInfoUI);
        SingletonObj<LevelMgr>.Get().AddUIItem(_gridInfoUI);

        _screenSign = new OnScreenSign();
        // The home sign drives the gohome widget's placement and arrow rotation only when those
        // widgets were found.
        if (null != gohome)
            _screenSign.GUIObjTran = gohome.gameObject;
        if (null != gohome_rotation)
            _screenSign.GUIObjRot = gohome_rotation.gameObject;

        // The march sprite is only a template that Marchs clones, so it stays hidden.
        marchroot_n_Marchspr.gameObject.SetActive(false);

        // Uses the hidden slot as the grid's row template. OutTeamSlot is added when the prefab
        // lacks it, so each cloned row can render troop data.
        _TeamInfo_gridTeam.m_template = _TeamInfo_gridTeam_slot_OutTeamSlot.gameObject;
        if (_TeamInfo_gridTeam.m_template.GetComponent<OutTeamSlot>() == null)
            _TeamInfo_gridTeam.m_template.AddComponent<OutTeamSlot>();

        // resExploit is the gathering tip template cloned by GetUIItemInScene, so the original
        // stays hidden.
        resExploit.gameObject.SetActive(false);

        _gridinfo_root_march.gameObject.SetActive(false);
        _leaving.gameObject.SetActive(false);

        NGUITools.SetActive(portal.gameObject, false);

        // Clones of the city flag and name templates are later parented under this node.
        mapItemRoot = mapitem_cityflag.parent;
    }

    public override void DoDestroy()
    {
        // Clears the static first so callers stop using a form that is going away, then frees the
        // preview texture before base teardown.
        Instance = null;
        if (null != cityTexture)
            SingletonObj<ResManager>.Get().DestroyRes(cityTexture);
        base.DoDestroy();
    }
    //设置当前选中的地格
    public void SetNowCell(FRI_CellItem nowcell)
    {
        // Sets the selection directly. Unlike OnGridClick, it opens no popup and changes no
        // highlight.
        _preCell = nowcell;
    }
    //获取表单类型
    public override FormType GetFormType()
    {
        // Tells FormManager which form slot this is.
        return FormType.FORM_TYPE_SLGMAPMAIN;
    }
    //根据表单大概分为几种 类型特殊
    private void PopUp(EPopUpType type)
    {
        // Switches to one popup, or to none for eMax. It first stops the ore or troop countdown if
        // that panel is closing, parks the troop panel, hides all panels and restores camera
        // inertia, then shows and animates the requested panel. The countdown checks read
        // activeSelf, so they must run before the panels are hidden. StopCoroutine with a name
        // stops only coroutines started by that name, which is how RefreshOreUi and
        // OnMarchSprClick start them.
        if (Oreinfo.gameObject.activeSelf && type != EPopUpType.eOreinfo)
            StopCoroutine("OreResDecrease");

        if (troopinfo.gameObject.activeSelf && type != EPopUpType.eTroopInfo)
            StopCoroutine("TroopTimeCntDown");

        // ResetTroopInfo hides the troop panel in every case. It moves the panel back under this
        // form unless the troop panel is the one being shown, because OnMarchSprClick has just
        // parented it under a march sprite.
        ResetTroopInfo(type != EPopUpType.eTroopInfo);

        NGUITools.SetActive(gridinfo.gameObject, false);
        NGUITools.SetActive(movecity.gameObject, false);
        NGUITools.SetActive(cityinfo.gameObject, false);
        NGUITools.SetActive(gohome.gameObject, false);
        NGUITools.SetActive(Oreinfo.gameObject, false);
        NGUITools.SetActive(gotocoord.gameObject, false);
        NGUITools.SetActive(monsterinfo.gameObject, false);

        if (SLGMapLevel.Instance != null && null != SLGMapLevel.Instance.dungeonCamera)
            SLGMapLevel.Instance.dungeonCamera.inertiaEnable = true;

        if (SLGMapLevel.Instance != null && null != SLGMapLevel.Instance.dungeonCamera)
            SLGMapLevel.Instance.dungeonCamera.inertiaEnable = true;

        // Each button panel is activated before SetBtnPosition. That method counts only children
        // whose own activeSelf is set, so the buttons the caller enabled beforehand decide the
        // layout.
        switch (type)
        {
            case EPopUpType.eCityInfo:
                NGUITools.SetActive(cityinfo.gameObject, true);
                SetBtnPosition(cityinfo);
                Util.EnableUITween<TweenScale>(cityinfo, true);
                Util.EnableUITween<TweenPosition>(cityinfo, true);
                break;
            case EPopUpType.eGridInfo:
                NGUITools.SetActive(gridinfo.gameObject, true);
                SetBtnPosition(gridinfo);
                Util.EnableUITween<TweenScale>(gridinfo, true);
                Util.EnableUITween<TweenPosition>(gridinfo, true);
                break;

            case EPopUpType.eOreinfo:
                NGUITools.SetActive(Oreinfo.gameObject, true);
                SetBtnPosition(Oreinfo);
                Util.EnableUITween<TweenScale>(Oreinfo, true);
                Util.EnableUITween<TweenPosition>(Oreinfo, true);
                break;

            // Camera inertia is turned off for the move-city view, so the map does not drift while
            // a spot is chosen. Every other case leaves it on.
            case EPopUpType.eMoveCity:
                NGUITools.SetActive(movecity.gameObject, true);

                if (SLGMapLevel.Instance != null && null != SLGMapLevel.Instance.dungeonCamera)
                    SLGMapLevel.Instance.dungeonCamera.inertiaEnable = false;

                break;

            case EPopUpType.eGotoCoord:
                NGUITools.SetActive(gotocoord.gameObject, true);

                break;

            case EPopUpType.eTroopInfo:
                NGUITools.SetActive(troopinfo.gameObject, true);
                SetBtnPosition(troopinfo);
                Util.EnableUITween<TweenScale>(troopinfo, true);
                Util.EnableUITween<TweenPosition>(troopinfo, true);
                break;

            case EPopUpType.eMonsterInfo:
                NGUITools.SetActive(monsterinfo.gameObject, true);
                SetBtnPosition(monsterinfo);
                Util.EnableUITween<TweenScale>(monsterinfo, true);
                Util.EnableUITween<TweenPosition>(monsterinfo, true);

                break;

            case EPopUpType.eMax:
                if (SLGMapLevel.Instance != null && null != SLGMapLevel.Instance.dungeonCamera)
                    SLGMapLevel.Instance.dungeonCamera.inertiaEnable = true;

                break;

            default:
                if (SLGMapLevel.Instance != null && null != SLGMapLevel.Instance.dungeonCamera)
                    SLGMapLevel.Instance.dungeonCamera.inertiaEnable = true;
                break;

        }

        // Recorded last; ShowGridInfo reads this to toggle.
        lastPopState = type;
    }

    /// <summary>
    /// Collects the TweenPosition of each active child of "root" whose name starts with "out_",
    /// then points those tweens at the offsets stored for that count. Example: if the monster panel
    /// shows hold, detect and detail, the count is 3 and the targets are (-115,0), (0,125) and
    /// (115,0) in child order. With no buttons, or more than four, the table has no entry and the
    /// tween targets keep their previous values.
    /// </summary>
    private void SetBtnPosition(Transform btnParent)
    {
        _btnTweenPs.Clear();
        Transform root = btnParent.FindChild("root");
        if (root != null)
        {
            for (int i = 0; i < root.childCount; ++i)
            {
                if (root.GetChild(i).gameObject.activeSelf && root.GetChild(i).name.StartsWith("out_"))
                {
                    TweenPosition tp = root.GetChild(i).GetComponent<TweenPosition>();
                    if (tp != null)
                        _btnTweenPs.Add(tp);
                }
            }
        }

        if (!_btnPosSettings.ContainsKey((byte)_btnTweenPs.Count))
            return;

        byte index = 0;
        foreach (Vector3 pos in _btnPosSettings[(byte)_btnTweenPs.Count])
        {
            _btnTweenPs[index].to = pos;
            index++;
        }
    }

    /// <summary>
    /// 重新设置是否为出发的出口
    /// </summary>
    /// <param name="enable"></param>
    public void SetReturnMyMapActive(bool enable)
    {
        // Shows or hides the button that leaves this map through returnmymapClick.
        NGUITools.SetActive(returnmymap.gameObject, enable);
    }

    void Start()
    {

    }

    void OnEnable()
    {
        // These subscriptions pair with the removals in OnDisable, so a disabled form gets no army
        // updates and re-enabling does not add the handlers twice.
        SingleObj<ArmyMgr>.Inst.OnMyTroopInfoUpdata += OnMyTroopsInfoUpdata;
        SingleObj<ArmyMgr>.Inst.OnTroopInfoUpdata += OnGetingResInfoUpdata;

    }

    void OnDisable()
    {
        SingleObj<ArmyMgr>.Inst.OnMyTroopInfoUpdata -= OnMyTroopsInfoUpdata;
        SingleObj<ArmyMgr>.Inst.OnTroopInfoUpdata -= OnGetingResInfoUpdata;
    }

    /// <summary>
    /// If the troop is no longer in my list, the whole grid is rebuilt. If one of its rows is
    /// shown, that row gets a fresh TroopsData and the provider is reassigned. If it exists but is
    /// not shown, the grid is rebuilt so the troop can appear. The backward search stops at the
    /// first matching row.
    /// </summary>
    private void OnMyTroopsInfoUpdata(ulong troopsId)
    {
        TroopsInfo info = SingleObj<ArmyMgr>.Inst.GetMyTroopsDataByTroopsId(troopsId);
        if (info == null)
        {
            ShowTroopsInfo();
        }
        else
        {
            bool find = false;
            for (int i = _dataProvider.Count - 1; i >= 0; --i)
            {
                UIItemData item = _dataProvider[i];
                TroopsData data = item as TroopsData;
                if (data == null)
                    continue;
                if (data.troopData.TroopId == troopsId)
                {
                    find = true;
                    _dataProvider[i] = new TroopsData() { troopData = info };
                    break;
                }
            }

            if (!find)
            {
                ShowTroopsInfo();
            }
            else
            {
                _TeamInfo_gridTeam.DataProvider = _dataProvider;
            }
        }

    }

    /// <summary>
    /// Shows the leave-map bar while the timer from SetExitTime runs. Example: SetExitTime(10) at
    /// unscaled time 5.0, current time 8.5: slider = 3.5/10 = 0.35, and label = 10 − 3 = 7, because
    /// the ulong cast truncates elapsed seconds. Past the window the bar hides. Update calls this
    /// every frame.
    /// </summary>
    public void UpdateLeaving()
    {
        if (UnityEngine.Time.unscaledTime < exitBattleTime + exitBattleStart)
        {
            leaving.gameObject.SetActive(true);
            leaving_slider.value = (float)(UnityEngine.Time.unscaledTime - exitBattleStart) / exitBattleTime;
            leaving_timelb.text = (exitBattleTime - (ulong)(UnityEngine.Time.unscaledTime - exitBattleStart)).ToString();
        }
        else
            leaving.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unscaled time when the leave timer started; exitBattleTime is its length in seconds.
    /// </summary>
    public float exitBattleStart = 0;
    public ulong exitBattleTime = 0;

    public void SetExitTime(ulong exitend)
    {
        // exitend is added to Time.unscaledTime, so it is taken as a duration in seconds. Unscaled
        // time keeps the countdown running even if timeScale changes.
        exitBattleStart = UnityEngine.Time.unscaledTime;
        exitBattleTime = exitend;
    }

    public void CancleExitTime()
    {
        // Only the start is reset, so the window becomes 0 to exitBattleTime of unscaled time.
        // Once the clock is past that, IsExitTime is false and UpdateLeaving hides the bar.
        exitBattleStart = 0;
    }

    private bool IsExitTime()
    {
        // Same window test as UpdateLeaving. CheckBeforeSendTroop uses it to block sending troops
        // while the player is leaving.
        return UnityEngine.Time.unscaledTime < exitBattleTime + exitBattleStart;

    }
    /// <summary>
    /// 显示出征部队信息
    /// </summary>
    private void ShowTroopsInfo()
    {
        // Rebuilds the team grid from my troops. With more than two troops the more button
        // appears. Collapsed, its localized text is formatted with the total count minus two, so
        // five troops give 3 before any filtering. The arrow flips between "<" and ">" with the
        // expanded state. A null or empty list clears the grid and hides the button.
        List<TroopsInfo> info = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfo();
        if (info != null && info.Count > 0)
        {
            if (info.Count > 2)
            {//大于2列 显示更多
                TeamInfo_gridTeam_zLastOne_btnMore.gameObject.SetActive(true);
                if (!_showAllTroops)
                {
                    TeamInfo_gridTeam_zLastOne_btnMore_lblMore.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}  更多"), info.Count - 2);
                    TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown.text = "<";
                }
                else
                {
                    TeamInfo_gridTeam_zLastOne_btnMore_lblMore.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("收起");
                    TeamInfo_gridTeam_zLastOne_btnMore_lblUpOrDown.text = ">";
                }
            }
            else
            {
                TeamInfo_gridTeam_zLastOne_btnMore.gameObject.SetActive(false);
            }

            // Skips troops that are just created or returning with resources, and recycled troops
            // unless they are in combat or help-gather state. When collapsed, it stops after two
            // added rows.
            _dataProvider.Clear();
            int addCnt = 0;
            foreach (TroopsData data in info.Select(troopsData => new TroopsData() { troopData = troopsData }))
            {
                if ((data.troopData.byTroopProgress == (byte)TROOP_PROGRESS.TP_CREATED
                        || (data.troopData.byTroopProgress == (byte)TROOP_PROGRESS.TP_RECYCLE
                        && data.troopData.byTroopState != (byte)TROOP_STATE.TROOP_STATE_COMBAT
                        && data.troopData.byTroopState != (byte)TROOP_STATE.TROOP_STATE_HELP_GATHER))
                        || data.troopData.byTroopProgress == (byte)TROOP_PROGRESS.TP_BACK_FOR_RES)
                {
                    continue;
                }
                _dataProvider.Add(data);
                ++addCnt;
                if (!_showAllTroops && addCnt >= 2)
                {
                    break;
                }
            }
            _TeamInfo_gridTeam.DataProvider = _dataProvider;
        }
        else
        {
            _dataProvider.Clear();
            _TeamInfo_gridTeam.DataProvider = _dataProvider;
            TeamInfo_gridTeam_zLastOne_btnMore.gameObject.SetActive(false);
        }
    }
    //目标地格是否可以行动 处于保护时返回false
    private bool ProtectTips()
    {
        // Returns false and shows a tip when the selected target is under protection; the attack,
        // scout and rally paths abort on false. It dereferences _preCell.gridData, so a selection
        // must exist.
        bool res = _preCell.gridData.IsProtected();
        if (res)
        {
            //弹出提示
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对方开启了保护罩，不能对其进攻，侦查和集结。")));
            return false;
        }
        else
            return true;

    }

    /// <summary>
    /// Whether my own city on this map is protected. It is false when map data or my city is
    /// absent, which skips the warning box in the action handlers.
    /// </summary>
    private bool IsMyProtect()
    {
        var ret = false;
        if (SLGMapLevel.slgMapData != null && SLGMapLevel.slgMapData.MyCity != null)
            ret = SLGMapLevel.slgMapData.MyCity.IsProtected();
        return ret;
    }

    protected override void OnOpen()
    {
        // Pushes child cuts into this form. Opera maps get only BeAttackCut here, and they hide
        // the map name and coordinate bar below. Other maps also get the task, function, chat and
        // gate cuts.
        base.OnOpen();

        FormManager.Instance().PushCutByName("BeAttackCut", gameObject);

        if (SLGMapLevel.nowMapType != eMapType.eMapTypeOpera)
        {

            GameObject task = FormManager.Instance().PushCutByName("TaskCut", gameObject);
            if (task != null)
            {
                TaskCut = task.GetComponent<TaskCut>();
            }

            FormManager.Instance().PushCutByName("FunctionBtnCut", gameObject);
            GameObject go = FormManager.Instance().PushCutByName("ChatCut", gameObject);
            GameObject gateGo = FormManager.Instance().PushCutByName("gatecut", gameObject);
            if (null != gateGo)
                gateCut = gateGo.GetComponent<GateCut>();
        }

        mapname.gameObject.SetActive(SLGMapLevel.nowMapType != eMapType.eMapTypeOpera);
        gridcoord.gameObject.SetActive(SLGMapLevel.nowMapType != eMapType.eMapTypeOpera);

        // Runs after the gate cut is fetched, because UpdateChangeUI configures gateCut.
        UpdateChangeUI();

        // These three subscriptions pair with OnClose. The ArmyMgr events are handled by OnEnable
        // and OnDisable instead.
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += RefreshPlayerLevel;

        // Every open starts with the team list collapsed.
        _showAllTroops = false;
        ShowTroopsInfo();
        ShowMapName();

        GangInfo.JoinGangDelegate += OnJoinGangDelegate;
        GangInfo.QuitGangDelegate += OnQuitGangDelegate;
    }

    protected override void OnClose()
    {
        // Removes exactly the handlers added in OnOpen.
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= RefreshPlayerLevel;
        GangInfo.JoinGangDelegate -= OnJoinGangDelegate;
        GangInfo.QuitGangDelegate -= OnQuitGangDelegate;
    }

    void OnJoinGangDelegate(uint gangId, bool isSuccess)
    {
        // Only a successful join changes gang-dependent UI such as the gate cut.
        if (isSuccess)
            UpdateChangeUI();
    }

    void OnQuitGangDelegate(sbyte result)
    {
        // A quit result of 0 refreshes the UI; any other result leaves it unchanged.
        switch (result)
        {
            case 0:
                UpdateChangeUI();
                break;
        }
    }

    public void RefreshPlayerLevel(CSAttribute attr)
    {
        // Forwards attribute changes to the player head cut once UpdateChangeUI has created it.
        if (playerCut != null)
        {
            playerCut.RefreshPlayInfo();
        }
    }

    public void SetGetingResState()
    {
        // Replays every gathering troop through OnGetingResInfoUpdata, so tips exist for troops
        // that started before this form subscribed.
        List<TroopsInfo> getingResTroops = SingleObj<ArmyMgr>.Inst.GetAllGetingResTroopsInfo();
        if (null == getingResTroops)
            return;
        foreach (TroopsInfo troopInfo in getingResTroops)
            OnGetingResInfoUpdata(troopInfo.TroopId);
    }

    protected override void Update()
    {
        // Three per-frame refreshes: home sign distance, centre coordinate readout and the
        // leave-map bar.
        UpdateGoHomeSign();
        UpdateGridCoord();
        UpdateLeaving();
    }

    /// <summary>
    /// Fills the map header. Personal maps, and flag index 0, use the default flag sprite; other
    /// maps use the gang icon. Without map data the header hides. A tutorial is then chosen by map
    /// type. Gang maps branch on GangTitle equal to 2 and on whether flag 211 is completed.
    /// </summary>
    public void ShowMapName()
    {
        if (null != SLGMapLevel.slgMapData)
        {
            mapname_Label.text = SLGMapLevel.slgMapData.mapName;
            if (SLGMapLevel.nowMapType == eMapType.eMapTypePerson)
                mapname_lfbg_flag.spriteName = "private_flag_001";
            else
            {
                ushort iconIndex = SLGMapLevel.slgMapData.mapFlagIndex;
                if (iconIndex == 0)
                    mapname_lfbg_flag.spriteName = "private_flag_001";
                else
                    mapname_lfbg_flag.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(iconIndex).PicName;
            }
        }
        else
            NGUITools.SetActive(mapname.gameObject, false);

        if (SLGMapLevel.nowMapType == eMapType.eMapTypeOpera)
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 112);
        else if (SLGMapLevel.nowMapType == eMapType.eMapTypePerson)
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 99);
        else if (SLGMapLevel.nowMapType == eMapType.eMapTypeGang)
        {
            if (GangInfo.GangTitle == 2)
            {
                ssLogger.Log("盟主进联盟领地了");
                MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 104);
            }
            else
            {
                if (Singleton<PlayerGameInfo>.Instance().IsCompletedFlagId(211))
                {
                    ssLogger.Log("平民再次进联盟领地了");
                    MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 114);
                }
                else
                {
                    ssLogger.Log("平民首次进联盟领地了");
                    MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 113);
                }
            }
        }

        else if (SLGMapLevel.nowMapType == eMapType.eMapTypeCombat)
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 105);

        // Lays the header out around the label. A 200-wide label gives leftWidth 20 − 100 = −80,
        // which is kept, so the flag sits at x = −80. A 60-wide label gives −10, which is clamped
        // to −55, so the flag never sits closer than that. Each background half is width/2 + 50,
        // so 200 gives 150.
        float leftWidth = 20 - mapname_Label.localSize.x / 2;
        mapname_lfbg.transform.localPosition = new Vector3(leftWidth > -55 ? -55 : leftWidth, 0, 0);

        mapname_bg_left.width = (int)mapname_Label.localSize.x / 2 + 50;
        mapname_bg_right.width = (int)mapname_Label.localSize.x / 2 + 50;
    }

    /// <summary>
    /// Sends a lord-collect request only when a login open id exists and a city is given. bIsMy is
    /// 0 for my own city and 1 otherwise, exactly as encoded here. OnLordCollectRes handles the
    /// reply.
    /// </summary>
    private void SeeLordInfo(CityInfo city)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID) || city == null)
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_LORD_COLLECT_REQ);
        CSGetLordCollectReq body = msg.stBody.stCSGetLordCollectReq;
        body.wObjectID = city.wObjectID;
        body.iMapID = (int)city.mapId;
        body.bIsMy =(byte) (city.IsMyCity() ? 0 : 1);
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnLordCollectRes);
    }

    /// <summary>
    /// Copies the reply into LordCollectFormData, converting the UTF-8 name and open id bytes, and
    /// gives it eight zero slots. The form is pushed before LordCollect.Instance is used, so the
    /// instance exists when SetInfo runs. A null message is ignored.
    /// </summary>
    public void OnLordCollectRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
            return;
        CSGetLordCollectRes res = msg.stBody.stCSGetLordCollectRes;
        LordCollectFormData data = new LordCollectFormData();
        data.lv = res.bLv;
        data.VipLv = res.bVipLv;
        data.Name = StringUtility.UTF8BytesToString(res.szPlayerName);
        data.Prosper = res.iProsperity;
        data.Openid = StringUtility.UTF8BytesToString(res.szOpenId);
        data.GangId = res.iGangId;
        List<int> list=new List<int>();
        for (int i = 0; i < 8;i++)
        {
            list.Add(0);
        }
        data.InitLordSlot(list);
        FormManager.Instance().PushForm("LordCollect", true);
        LordCollect.Instance.SetInfo(data);
    }

    /// <summary>
    /// Converts the camera's centre point to grid coordinates each frame, writing "X: a Y: b". When
    /// the camera, the control or a valid centre is missing, the previous text stays.
    /// </summary>
    private void UpdateGridCoord()
    {
        if (null != Camera.main
            && null != gridMapControl
            && null != gridMapControl.slgMaplevel.dungeonCamera)
        {
            Vector3 center = gridMapControl.slgMaplevel.dungeonCamera.GetCenterPoint();
            if (Util.IsValidVector3(center))
            {
                GridCoord gridCoord = gridMapControl.WorldToGrid(center);
                _gridcoord_coord_lb.text = "X: " + gridCoord.x + " Y: " + gridCoord.y;
            }
        }
    }

    /// <summary>
    /// Ignores opera maps, null cells and clicks while haveDelayAction is set. It unhighlights the
    /// previous cell if a different one was clicked, and turns building mode off on both the old
    /// and the new control. It then stores the new control and cell and dispatches on gridData:
    /// null opens the empty-grid panel, then city, resource and monster data open their own panels.
    /// Other data types only change the selection.
    /// </summary>
    public void OnGridClick(FRI_CellItem cellitem)
    {
        if (SLGMapLevel.nowMapType == eMapType.eMapTypeOpera)
            return;

        if (null != cellitem
            && !haveDelayAction)
        {
            if (null != _preCell && _preCell != cellitem)
                _preCell.showGrid = false;

            if (null != _gridMapControl)
                _gridMapControl.building = false;

            _gridMapControl = cellitem.mapControl;
            _preCell = cellitem;

            _gridMapControl.building = false;

            if (null == cellitem.gridData)
                ShowGridInfo(cellitem);
            else if (cellitem.gridData is CityInfo)
                ShowSLGGOInfo(cellitem);
            else if (cellitem.gridData is SlgResInfo)
                ShowOreInfo(cellitem);
            else if (cellitem.gridData is SlgMonsterInfo)
                ShowMonsterInfo(cellitem);
        }
    }

    /// <summary>
    /// Opens the empty-grid panel. It highlights the cell, shows its serialized coordinate and pins
    /// the shared follow item at the cell position with no lift.
    /// </summary>
    public void OpenGridInfo(FRI_CellItem cellitem)
    {
        haveDelayAction = false;
        cellitem.showGrid = true;

        gridinfo_root_coord_Label.text = cellitem.gridCell.coord.Serialize();

        PopUp(EPopUpType.eGridInfo);

        _gridInfoUI.uRoot = gridinfo;
        _gridInfoUI.Reset(cellitem.GetCellPosition());
    }

    /// <summary>
    /// Callback shape used by DelayCall.
    /// </summary>
    public delegate void GridClickAction(FRI_CellItem cellitem);
    /// <summary>
    /// Waits the given seconds of scaled time, then invokes the action with the cell.
    /// </summary>
    private IEnumerator DelayCall(float time, GridClickAction action, FRI_CellItem cellitem)
    {
        yield return new WaitForSeconds(time);
        action(cellitem);
    }

    /// <summary>
    /// Waits the given seconds, then hides the object.
    /// </summary>
    private IEnumerator DelayClose(float time, GameObject obj)
    {
        yield return new WaitForSeconds(time);
        NGUITools.SetActive(obj, false);
    }

    /// <summary>
    /// Acts as a toggle. If any popup is open, this click only closes it and drops the highlight on
    /// both cells. Only when nothing is open does it open the grid panel, so two clicks on empty
    /// ground close a popup and then open grid info.
    /// </summary>
    private void ShowGridInfo(FRI_CellItem cellitem)
    {
        if (null != cellitem)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");

            if (lastPopState != EPopUpType.eMax)
            {
                cellitem.showGrid = false;
                _preCell.showGrid = false;
                PopUp(EPopUpType.eMax);
            }
            else
            {
                OpenGridInfo(cellitem);
            }
        }
    }

    /// <summary>
    /// 显示GG信息
    /// </summary>
    /// <param name="cellitem"></param>
    private void ShowSLGGOInfo(FRI_CellItem cellitem)
    {
        // Configures the city panel buttons from ownership, then opens it. Detail is shown for
        // every city. My own city gets the go-to-city button, plus the leave button on combat maps
        // only. Other cities get hold, scout and rally. Cities in my gang get only reinforcement
        // instead.
        if (cellitem != null && cellitem.gridData != null && null != cellitem.gridData)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_office");
            CityInfo info = cellitem.gridData as CityInfo;
            if (null == info)
                return;

            haveDelayAction = false;

            NGUITools.SetActive(cityinfo_root_detail.gameObject, true);
            NGUITools.SetActive(cityinfo_root_reinforcement.gameObject, false);

            if (info.IsMyCity())
            {
                NGUITools.SetActive(cityinfo_root_city.gameObject, true);
                NGUITools.SetActive(cityinfo_root_hold.gameObject, false);
                NGUITools.SetActive(cityinfo_root_Detect.gameObject, false);
                NGUITools.SetActive(cityinfo_root_gather.gameObject, false);
                NGUITools.SetActive(cityinfo_root_Back.gameObject, SLGMapLevel.nowMapType == eMapType.eMapTypeCombat);
            }
            else
            {
                NGUITools.SetActive(cityinfo_root_city.gameObject, false);
                NGUITools.SetActive(cityinfo_root_hold.gameObject, true);
                NGUITools.SetActive(cityinfo_root_Detect.gameObject, true);
                NGUITools.SetActive(cityinfo_root_gather.gameObject, true);
                NGUITools.SetActive(cityinfo_root_Back.gameObject, false);
                // GangId 0 means no gang, so it is checked first; otherwise two gangless cities
                // would count as allies.
                if (GangInfo.GangId != 0 &&
                    info.iGangID == GangInfo.GangId)
                {
                    NGUITools.SetActive(cityinfo_root_hold.gameObject, false);
                    NGUITools.SetActive(cityinfo_root_Detect.gameObject, false);
                    NGUITools.SetActive(cityinfo_root_gather.gameObject, false);

                    NGUITools.SetActive(cityinfo_root_reinforcement.gameObject, true);

                    TroopsInfo troop = SingleObj<ArmyMgr>.Inst.GetReinforcementTroopByCityId(info.wObjectID);
                    cityinfo_root_reinforcement_rfmlabel_label.text = ResDataSingleton<MultiLangDataManager>.Instance()
                        .GetLangString(troop == null ? "士兵援助" : "援助详情");
                }
            }

            // PopUp runs after the buttons are set, so SetBtnPosition lays out exactly the visible
            // ones.
            PopUp(EPopUpType.eCityInfo);

            // The coordinate comes from the city's first cell, and the follow item is lifted 0.3
            // above the city position.
            cityinfo.position = cellitem.gridData.GetPosition();
            _cityinfo_root_coord_Label.text = cellitem.gridData.cells[0].gridCell.coord.Serialize();

            _cityInfoUI.uRoot = cityinfo;
            _cityInfoUI.Reset(cellitem.gridData.GetPosition() + new Vector3(0, 0.3f, 0));
        }
    }

    private void ShowMonsterInfo(FRI_CellItem cellItem)
    {
        // Both branches open the monster panel. When it is already showing, the old and new cell
        // highlights are dropped first.
        if (null != cellItem)
        {
            if (monsterinfo.gameObject.activeSelf)
            {
                cellItem.showGrid = false;
                _preCell.showGrid = false;
                OpenMonsterInfo(cellItem);
            }
            else
            {
                OpenMonsterInfo(cellItem);
            }
        }
    }

    public void OpenMonsterInfo(FRI_CellItem cellItem)
    {
        // Refreshes labels and troop id, opens the panel lifted 0.3 above the cell, and fires the
        // monster tutorial. Non-monster cells are ignored.
        SlgMonsterInfo monsterInfo = cellItem.gridData as SlgMonsterInfo;
        if (monsterInfo == null)
            return;
        RefreshMonsterUi(cellItem);
        haveDelayAction = false;
        cellItem.showGrid = false;

        PopUp(EPopUpType.eMonsterInfo);

        _gridInfoUI.uRoot = monsterinfo;
        _gridInfoUI.Reset(cellItem.GetCellPosition() + new Vector3(0, 0.3f, 0));

        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 119);
    }

    private void RefreshMonsterUi(FRI_CellItem cellItem)
    {
        // Shows the coordinate and resets _currentTroopId to 0. It then takes the last troop aimed
        // at this cell with state 1 and progress 4, so the id stays 0 when none matches.
        SlgMonsterInfo monsterInfo = cellItem.gridData as SlgMonsterInfo;
        if (monsterInfo == null)
            return;
        monsterinfo_root_coord_Label.text = cellItem.gridCell.coord.Serialize();
        PosData pos = new PosData { bPosX = (byte)cellItem.gridCell.coord.x, bPosY = (byte)cellItem.gridCell.coord.y };

        _currentTroopId = 0;
        for (int i = 0; i < cellItem.gridData.troopsToThis.Count; i++)
        {
            TroopsInfo troop = cellItem.gridData.troopsToThis[i];
            if (troop != null
                && troop.byTroopState == 1
                && troop.byTroopProgress == 4)
            {
                _currentTroopId = troop.TroopId;
            }
        }
    }

    //小矿点信息UI显示关闭等操作
    private void ShowOreInfo(FRI_CellItem cellitem)
    {
        // Both branches open the ore panel. When it is already showing, the old and new highlights
        // are cleared first.
        if (null != cellitem)
        {
            if (Oreinfo.gameObject.activeSelf)
            {
                cellitem.showGrid = false;
                _preCell.showGrid = false;
                OpenOreInfo(cellitem);
            }
            else
            {
                OpenOreInfo(cellitem);
            }
        }
    }

    public void OpenOreInfo(FRI_CellItem cellitem)
    {
        // The first battle-resource entry's type decides the unlock check and the sound. A locked
        // resource type returns before anything opens.
        SlgResInfo resInfo = cellitem.gridData as SlgResInfo;
        if (resInfo == null)
            return;
        bool bNeedLvUnLock = ResDataSingleton<OreMgr>.Instance().GetResouceUnLock((ITEM_TYPE)resInfo.config.astBattleRes[0].chResType, true);
        if (!bNeedLvUnLock)
            return;
        RefreshOreUi(cellitem);
        #region 声音
        if (null != resInfo.config)
        {
            switch ((ITEM_TYPE)resInfo.config.astBattleRes[0].chResType)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN://金钱矿
                    break;
                case ITEM_TYPE.ITEM_TYPE_WOOD://木头
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_woods");
                    break;
                case ITEM_TYPE.ITEM_TYPE_IRON://钢铁
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_depot");
                    break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL://水晶
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_crystal");
                    break;
                case ITEM_TYPE.ITEM_TYPE_GRAIN://粮食
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_farm");
                    break;
                case ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT://破烂的装备
                    break;
                default:

                    break;
            }
        }
        #endregion

        haveDelayAction = false;
        cellitem.showGrid = false;

        PopUp(EPopUpType.eOreinfo);

        _gridInfoUI.uRoot = Oreinfo;
        _gridInfoUI.Reset(cellitem.GetCellPosition() + new Vector3(0, 0.3f, 0));

        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 106);
    }

    private TroopsInfo GetHoldingCurrentOreTroop()
    {
        // Returns the first troop aimed at this resource cell with state 1 and progress 4. It
        // returns null for non-resource cells or when nobody holds it.
        SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
        if (resInfo == null)
            return null;
        for (int i = 0; i < _preCell.gridData.troopsToThis.Count; i++)
        {
            TroopsInfo troop = _preCell.gridData.troopsToThis[i];
            if (troop != null
                && troop.byTroopState == 1
                && troop.byTroopProgress == 4)
            {
                return troop;
            }
        }

        return null;
    }

    private List<TroopsInfo> GetLockOreTroops()
    {
        // Collects troops aimed at this resource with state 1 and progress 3 or 4. The list is
        // empty when none match, and the method returns null when the cell is not a resource.
        SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
        if (resInfo == null)
            return null;
        List<TroopsInfo> lockOreTroops = new List<TroopsInfo>();
        for (int i = 0; i < _preCell.gridData.troopsToThis.Count; i++)
        {
            TroopsInfo troop = _preCell.gridData.troopsToThis[i];
            if (troop != null
                && troop.byTroopState == 1
                && (troop.byTroopProgress == 4
                || troop.byTroopProgress == 3))
            {
                lockOreTroops.Add(troop);
            }
        }
        return lockOreTroops;
    }

    private void RefreshOreUi(FRI_CellItem cellitem)
    {
        // Refreshes the ore panel from the holding troop. It shows the coordinate, the remaining
        // amount and the icon for wood, crystal, iron or grain; other types keep the previous
        // icon.
        SlgResInfo resInfo = cellitem.gridData as SlgResInfo;
        if (resInfo == null)
            return;
        Oreinfo_root_coord_Label.text = cellitem.gridCell.coord.Serialize();
        Oreinfo_root_coord_resLabel.text = resInfo.LastResNum.ToString();

        switch ((ITEM_TYPE)resInfo.config.astBattleRes[0].chResType)
        {
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                Oreinfo_root_coord_sprResIcon.spriteName = "interface_302";
                break;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                Oreinfo_root_coord_sprResIcon.spriteName = "interface_301";
                break;
            case ITEM_TYPE.ITEM_TYPE_IRON:
                Oreinfo_root_coord_sprResIcon.spriteName = "interface_299";
                break;
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                Oreinfo_root_coord_sprResIcon.spriteName = "interface_560";
                break;
        }

        PosData pos = new PosData { bPosX = (byte)cellitem.gridCell.coord.x, bPosY = (byte)cellitem.gridCell.coord.y };

        // Every button is hidden first, so each branch below only has to switch on what it needs.
        Oreinfo_root_hold.gameObject.SetActive(false);
        Oreinfo_root_lordInfo.gameObject.SetActive(false);
        Oreinfo_root_atk.gameObject.SetActive(false);
        Oreinfo_root_back.gameObject.SetActive(false);
        Oreinfo_root_detect.gameObject.SetActive(false);
        Oreinfo_root_troopinfo.gameObject.SetActive(false);
        Oreinfo_root_coord_holdName.gameObject.SetActive(false);

        TroopsInfo troop = GetHoldingCurrentOreTroop();
        // My holder: troop info and recall. Another lord's holder: their name, with lord info only
        // when they share my gang, or lord info, attack and scout otherwise. No holder: hold only.
        if (troop != null)
        {
            if (null != troop.cityOwner)
            {
                CityInfo city = troop.cityOwner;
                if (city.IsMyCity())
                {
                    Oreinfo_root_troopinfo.gameObject.SetActive(true);
                    Oreinfo_root_back.gameObject.SetActive(true);
                }
                else
                {
                    Oreinfo_root_coord_holdName.gameObject.SetActive(true);
                    // The name is prefixed with the gang short name in parentheses when there is
                    // one, for example "(ABC)" then the player name.
                    if (!string.IsNullOrEmpty(city.szGangShortName)) Oreinfo_root_coord_holdName.text = "(" + city.szGangShortName + ")" + city.playerName;
                    else Oreinfo_root_coord_holdName.text = city.playerName;
                    Oreinfo_root_coord_holdName.color = new Color32(118, 208, 255, 255);
                    Oreinfo_root_coord_holdName.effectStyle = UILabel.Effect.Shadow;
                    Oreinfo_root_coord_holdName.effectDistance = new Vector2(0.5f, 0.5f);
                    Oreinfo_root_coord_holdName.effectColor = new Color32(255, 204, 96, 255);

                    if (GangInfo.GangId != 0
                        && city.iGangID == GangInfo.GangId)
                    {
                        Oreinfo_root_lordInfo.gameObject.SetActive(true);
                    }
                    else
                    {
                        Oreinfo_root_lordInfo.gameObject.SetActive(true);
                        Oreinfo_root_atk.gameObject.SetActive(true);
                        Oreinfo_root_detect.gameObject.SetActive(true);
                    }
                }
            }
        }
        else
        {
            Oreinfo_root_hold.gameObject.SetActive(true);
            Oreinfo_root_lordInfo.gameObject.SetActive(false);
            Oreinfo_root_atk.gameObject.SetActive(false);
            Oreinfo_root_back.gameObject.SetActive(false);
            Oreinfo_root_detect.gameObject.SetActive(false);
            Oreinfo_root_troopinfo.gameObject.SetActive(false);
        }

        // Stopped before any start, so at most one ore countdown runs. It restarts only for a held
        // ore, with _currentTroopId pointing at the holder.
        StopCoroutine("OreResDecrease");
        if (troop != null)
        {
            _currentTroopId = troop.TroopId;
            Oreinfo_root_hold.gameObject.SetActive(false);
            StartCoroutine("OreResDecrease");
        }
    }

    /// <summary>
    /// Counts the ore down once per second for the troop in _currentTroopId. It exits early on a
    /// missing config or troop, a troop not in state 1 and progress 4, or a duration of zero or
    /// less. It reads _preCell once, so a later selection change does not retarget it.
    /// </summary>
    private IEnumerator OreResDecrease()
    {
        SlgResInfo resInfo = (SlgResInfo)_preCell.gridData;
        if (resInfo == null)
            yield break;
        if (resInfo.config == null)
            yield break;

        TroopsInfo troop = SLGMapLevel.slgMapData.GetTroopInfo(_currentTroopId);
        if (troop == null)
            yield break;
        if (!(troop.byTroopState == 1 && troop.byTroopProgress == 4))
        {
            yield break;
        }

        // Example: start 100, over 400, LastResNum 1000, wResGather 2. Duration is 300. At server
        // second 250, elapsed is 150 and the label shows 1000 − 300 = 700.
        long overTime = (long)troop.dwOverTime - troop.dwStartTime;
        if (overTime <= 0)
            yield break;
        ushort resGather = resInfo.config.wResGather;

        while (true)
        {
            long leftTime = troop.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec;
            long deltaTime = (long)HeartBeat.Instance.CurrentServerSec - troop.dwStartTime;
            // Elapsed is capped at the duration, and the result is floored and clamped at 0, so
            // the label never goes negative.
            deltaTime = Math.Min(deltaTime, overTime);
            int leftValue = Mathf.FloorToInt(resInfo.LastResNum - resGather * deltaTime);
            leftValue = Math.Max(0, leftValue);
            Oreinfo_root_coord_resLabel.text = leftValue.ToString();
            // The loop keeps ticking until the troop's end time passes, then ends.
            if (leftTime > 0)
            {
                yield return new WaitForSeconds(1f);
                continue;
            }
            leftTime = 0;
            break;
        } 
    }

    /// <summary>
    /// Shows the selected troop's remaining time until dwOverTime, refreshing every second. At zero
    /// or below it shows 00:00:00 and ends. It rereads _currentSelectedTroop on each pass.
    /// </summary>
    private IEnumerator TroopTimeCntDown()
    {
        long leftTime;
        while (true)
        {
            leftTime = _currentSelectedTroop.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec;
            if (leftTime <= 0)
            {
                troopinfo_root_coord_time.text = "00:00:00";
                break;
            }
            troopinfo_root_coord_time.text = Util.GetTime((int)leftTime);
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Moves the move-city panel to pos. While the move is affordable, the confirm button follows
    /// whether the spot can be built on. The tutorial fires once, because enableTutorial is cleared
    /// right after.
    /// </summary>
    public void UpdateMoveCityUIPos(Vector3 pos, bool canbuild)
    {
        if (canMoveCity)
        {
            Util.SetButtonEnable(movecity_ok.gameObject, canbuild);
            if (gridMapControl.enableTutorial)
            {
                MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, 103);
                gridMapControl.enableTutorial = false;
            }
        }

        movecity.position = pos;
    }

    public void UpdateGoHomeSign()
    {
        //屏幕中心应该有个偏移
        _screenSign.offsetScale[0] = -0.2f;
        // The four offsets are reset every frame before Tick, placing the sign's screen centre off
        // the true middle.
        _screenSign.offsetScale[1] = -0.1f;
        _screenSign.offsetScale[2] = -0.2f;
        _screenSign.offsetScale[3] = 0f;
        _screenSign.Tick();
        //计算距离
        Vector3 screenCenter = ScreenCenter();
        // The distance label is the floored world distance from the point under the screen centre
        // to the home position, so 12.7 shows as "12km". When the ray misses, the previous text
        // stays.
        Vector3 worldScreenCenter;
        bool screen2World = SLGMapLevel.Instance.ScreenToWorld(screenCenter, out worldScreenCenter);
        if (screen2World)
        {
            int distance = Mathf.FloorToInt((worldScreenCenter - _screenSign.position).magnitude);
            _gohome_Label.text = distance + "km";
        }
    }
    //屏幕中心
    public Vector3 ScreenCenter()
    {
        // Midpoint of the FormManager's bottom-left and top-right screen positions, for example
        // (−1,−0.5) and (1,0.5) give (0,0).
        Vector3 pos1 = MonoSingleton<FormManager>.Instance().ScreenBottomLeftPos;
        Vector3 pos2 = MonoSingleton<FormManager>.Instance().ScreenTopRightPos;
        return new Vector3((pos1.x + pos2.x)/2, (pos1.y+pos2.y)/2, 0f);
    }

    //城堡的UI
    public void CreateNormalCityInfoUI(CityInfo gridData)
    {
        // Clones the flag and name templates for one city and anchors each to the building's
        // "cbtocamera/flag" and "cbtocamera/info" points. Each follow item is stored on the city
        // and registered with LevelMgr. RefreshPlayerInfo then names and parents the clones, which
        // lets UpdateNormalCityInfoUI find them again.
        GameObject flagob = Instantiate(mapitem_cityflag.gameObject) as GameObject;
        GameObject nameob = Instantiate(mapitem_cityname.gameObject) as GameObject;
        if (null != flagob && null != nameob && null != gridData)
        {
            Transform f = Util.Get<Transform>(gridData.resBuildMesh.resObj.transform, "cbtocamera/flag");
            Transform n = Util.Get<Transform>(gridData.resBuildMesh.resObj.transform, "cbtocamera/info");
            ItemFollowUICam flagUI;
            if (null != f)
            {
                flagUI = new ItemFollowUICam();
                flagUI.uRoot = flagob.transform;
                flagUI.Reset(f.position);
                gridData.uiFlagObj = flagUI;
                SingletonObj<LevelMgr>.Get().AddUIItem(flagUI);

            }
            if (null != n)
            {
                flagUI = new ItemFollowUICam();
                flagUI.uRoot = nameob.transform;
                flagUI.Reset(n.position);
                gridData.uiInfoObj = flagUI;
                SingletonObj<LevelMgr>.Get().AddUIItem(flagUI);
            }


            RefreshPlayerInfo(gridData, flagob, nameob);
        }

    }
    //刷新UI city图标 跟name 
    public void UpdateNormalCityInfoUI(CityInfo cityInfo)
    {
        // Finds this city's clone pair by the names RefreshPlayerInfo gave them under mapItemRoot,
        // then reapplies flag, effect and label. If either clone is missing nothing changes, so
        // CreateNormalCityInfoUI must have run for the city first.
        if (null == Instance)
            if (null == mapItemRoot)
                mapItemRoot = mapitem_cityflag.parent;
        Transform f = mapItemRoot.FindChild(cityInfo.wObjectID + "_flag");
        Transform n = mapItemRoot.FindChild(cityInfo.wObjectID + "_name");
        if (f != null && n != null)
        {
            RefreshPlayerInfo(cityInfo, f.gameObject, n.gameObject);
        }
    }

    private void RefreshPlayerInfo(CityInfo gridData, GameObject flagob, GameObject nameob)
    {
        UISprite flag = Util.Get<UISprite>(flagob, "out_flag");
        UILabel head = Util.Get<UILabel>(nameob, "info/out_lb");
        // Flag index 0 means no gang flag, so the default sprite is set and hidden. Otherwise the
        // gang icon is shown.
        ushort iconIndex = gridData.flag;
        if (iconIndex == 0)
        {
            flag.spriteName = "private_flag_001";
            flag.gameObject.SetActive(false);
        }
        else
        {
            flag.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(iconIndex).PicName;
            flag.gameObject.SetActive(true);
        }

        // The sprite takes its atlas size, then is scaled to 0.4 below.
        flag.width = flag.GetAtlasSprite().width;
        flag.height = flag.GetAtlasSprite().height;

        Transform f = Util.Get<Transform>(gridData.resBuildMesh.resObj.transform, "cbtocamera/flag");
        Transform n = Util.Get<Transform>(gridData.resBuildMesh.resObj.transform, "cbtocamera/info");
        // Names use the object id, for example id 37 gives "37_flag" and "37_name";
        // UpdateNormalCityInfoUI depends on this pattern.
        flagob.SetActive(true);
        flagob.transform.parent = mapItemRoot;
        flagob.name = gridData.wObjectID + "_flag";
        flagob.transform.localScale = Vector3.one;
        nameob.SetActive(true);
        nameob.transform.parent = mapItemRoot;
        nameob.name = gridData.wObjectID + "_name";
        nameob.transform.localScale = Vector3.one;
        flag.transform.localScale = Vector3.one * 0.4f;

        // The old flag effect is destroyed before a new one is made, so refreshing never stacks
        // effects. A gang icon with a non-empty effect name gets that name plus "_small" under the
        // flag.
        if (null != gridData.FlagEffect)
        {
            SingletonObj<UIEffectTool>.Get().DestroyEffect(gridData.FlagEffect);
            gridData.FlagEffect = null;
        }
        if (iconIndex != 0)
        {
            string effectName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(iconIndex).SfxName;
            if (!string.IsNullOrEmpty(effectName))
                gridData.FlagEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(effectName + "_small", flag.transform);
        }
        // My city shows the localized "my main city" text, with the gang prefix except on personal
        // maps. Other cities show the player name with the gang prefix when present. Both use the
        // same shadow style but different text colours.
        if (gridData.IsMyCity())
        {
            if (SLGMapLevel.nowMapType == eMapType.eMapTypePerson)
                head.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("我的主城");
            else
                if (!string.IsNullOrEmpty(gridData.szGangShortName))
                    head.text = "(" + gridData.szGangShortName + ")" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("我的主城");
                else
                    head.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("我的主城");
            head.color = new Color32(255, 239, 109, 255);
            head.effectStyle = UILabel.Effect.Shadow;
            head.effectDistance = new Vector2(0.5f, 0.5f);
            head.effectColor = new Color32(255, 204, 96, 255);
        }
        else
        {
            if (!string.IsNullOrEmpty(gridData.szGangShortName))
                head.text = "(" + gridData.szGangShortName + ")" + gridData.playerName;
            else
                head.text = gridData.playerName;

            head.color = new Color32(118, 208, 255, 255);

            head.effectStyle = UILabel.Effect.Shadow;
            head.effectDistance = new Vector2(0.5f, 0.5f);
            head.effectColor = new Color32(255, 204, 96, 255);
        }
    }

    //传送门UI
    public void CreatePortalInfoUI(SlgPortalInfo gridData)
    {
        // Clones the portal template, sets its countdown label to a fixed text, and registers a
        // follow item at the portal particle's position as the portal's uiInfoObj. The clone is
        // activated last.
        GameObject portalob = Instantiate(portal.gameObject) as GameObject;
        GameObject portalCounterob = Instantiate(portal_portal_info_portal_countdown.gameObject) as GameObject;
        if (null != portalob && null != portalCounterob && null != gridData)
        {
            UILabel label = Util.Get<UILabel>(portalob, "portal_info/out_portal_countdown");
            label.text = "传送门来了";
        }

        Transform t = Util.Get<Transform>(gridData.GoParticle.transform, "");

        if (null != portalob)
        {
            ItemFollowUICam flagUI = new ItemFollowUICam();
            flagUI.uRoot = portalob.transform;
            flagUI.Reset(t.position);
            gridData.uiInfoObj = flagUI;
            SingletonObj<LevelMgr>.Get().AddUIItem(flagUI);
        }

        if (null != portalob)
        {
            portalob.SetActive(true);
        }
    }

    public class ItemFollowUICam : UIItemInScene
    {
        /// <summary>
        /// Places the item at a world point with scale 5, the same scale the pooled gathering tips
        /// use.
        /// </summary>
        public void Reset(Vector3 pos)
        {
            this.position = pos;
            scale = 5f;
        }
    }

    private void OnConfirmMoveCity(MessageBox mb)
    {
        // Confirm-box callback; it ignores the box and sends the move request for the control's
        // selectGrid.
        _gridMapControl.slgMaplevel.MoveCityReqNew(_gridMapControl.selectGrid);
    }

    public void SetGoHomePos(Vector3 pos)
    {
        // Home position the screen sign points to and measures distance from.
        _screenSign.position = pos;
    }
    /// <summary>
    /// 塔点出征回调
    /// </summary>
    /// <param name="towerId"></param>
    private void OnSelectTowerBack(List<uint> towerId,TROOP_STATE state,int walkTime)
    {
        // Army-selection callback: sends the chosen towers in the given state to the selected
        // cell. The coordinates go into bytes, so only values 0–255 survive the cast unchanged.
        PosData pos = new PosData();
        pos.bPosX = (byte)_preCell.gridCell.coord.x;
        pos.bPosY = (byte)_preCell.gridCell.coord.y;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_army");
        SingleObj<ArmyMgr>.Inst.RequestSendTroops(pos, towerId, state);
    }

    /// <summary>
    /// 收到采集资源 协议
    /// </summary>
    /// <param name="troopsId"></param>
    private void OnGetingResInfoUpdata(ulong troopsId)
    {
        // Keeps the gathering tips in step with troop data. It shows a tip when the troop is
        // gathering and has reached the resource, and removes it in every other case, including a
        // troop that has disappeared.
        if (null==SLGMapLevel.slgMapData)
            return;
        TroopsInfo info = SLGMapLevel.slgMapData.GetTroopInfo(troopsId);

        if (info == null)
        {
            DisableOreTip(troopsId);
            return;
        }

        if (info.byTroopState == (byte)TROOP_STATE.TROOP_STATE_GETRES
                && info.byTroopProgress == (byte)TROOP_PROGRESS.TP_GET_RES)
        {
            ShowOreTipInScene(info);
        }
        else
        {
            DisableOreTip(troopsId);
        }
    }

    #region 野外矿/怪 进度条
    public void ShowOreTipInScene(TroopsInfo troopinfo)
    {
        // Troops on another map get no tip, and a troop that already has one keeps it.
        if (SLGMapLevel.slgMapData.mapId != troopinfo.ullMapUID)
            return;
        if (_oreTipItemsFollowUICam.ContainsKey(troopinfo.TroopId))
            return;

        UIItemInScene item = GetUIItemInScene();
        // If the ore panel is open on the cell the troop started from, it is refreshed so its
        // buttons and countdown match the new holder.
        if (Oreinfo.gameObject.activeSelf)
        {
            PosData pos = troopinfo.stStartPos;
            if (pos != null && _preCell != null)
            {
                if (_preCell.gridData.cells[0].gridCell.coord.x == pos.bPosX
                    && _preCell.gridData.cells[0].gridCell.coord.y == pos.bPosY)
                    RefreshOreUi(_preCell);
            }
        }
        if (item == null || null == item.uRoot)
            return;

        RefreshOreTipItemUi(item, troopinfo);

        // Registering with LevelMgr starts the follow behaviour; DisableOreTip undoes both steps.
        _oreTipItemsFollowUICam.Add(troopinfo.TroopId, item);
        SingletonObj<LevelMgr>.Get().AddUIItem(item);
    }

    private void RefreshOreTipItemUi(UIItemInScene tipItem, TroopsInfo troopinfo)
    {
        // The tip is placed over the troop's destination cell. When that cell or its data is
        // missing, an error is logged and the tip stays as it was.
        FRI_CellItem cellitem = _gridMapControl.GetCellItem(
               _gridMapControl.MakeKey(troopinfo.stOverPos.bPosX, troopinfo.stOverPos.bPosY));

        if (null == cellitem || null == cellitem.gridData)
        {
            ssLogger.LogError("错误的行军信息, 目标不存在 mapid id =" + troopinfo.ullMapUID
                + " cityid: " + troopinfo.wCityUID + " index :  " + troopinfo.byIndex);
            return;
        }

        tipItem.position = cellitem.gridData.GetPosition();
        tipItem.uRoot.gameObject.SetActive(true);

        Transform tra = tipItem.uRoot.FindChild("arr/out_State");
        if (tra == null)
            return;
        UISprite sprite = tra.GetComponent<UISprite>();
        if (sprite == null)
            return;

        // Mine, same gang (GangId above 0) and others each get their own state sprite. A troop
        // without an owner city only logs an error.
        if (troopinfo.cityOwner != null)
        {
            if (troopinfo.cityOwner.IsMyCity())
            {
                sprite.spriteName = "interface_574";
            }
            else if (GangInfo.GangId > 0 && troopinfo.cityOwner.iGangID == GangInfo.GangId)
            {
                sprite.spriteName = "interface_576";
            }
            else
            {
                sprite.spriteName = "interface_575";
            }
        }
        else
        {
            ssLogger.LogError(" Error Troop Info Don't Have CityOwner TroopId : " + troopinfo.TroopId);
        }
    }

    private UIItemInScene GetUIItemInScene()
    {
        UIItemInScene uiItem = null;
        // Reuses the oldest pooled tip when there is one. Otherwise it clones the template under
        // the template's parent with scale 5.
        if (_oreTipItems.Count > 0)
        {
            uiItem = _oreTipItems[0];
            _oreTipItems.RemoveAt(0);
        }
        else
        {
            GameObject go = Instantiate(resExploit.gameObject) as GameObject;
            if (go == null)
                return null;

            go.transform.parent = resExploit.transform.parent;
            uiItem = new UIItemInScene()
            {
                uRoot = go.transform,
                scale = 5f
            };
        }

        return uiItem;
    }

    private void DisableOreTip(ulong troopId)
    {
        if (!_oreTipItemsFollowUICam.ContainsKey(troopId))
            return;
        UIItemInScene tipItem = _oreTipItemsFollowUICam[troopId];
        // Stops the follow behaviour, hides the tip and returns it to the pool for
        // GetUIItemInScene.
        SingletonObj<LevelMgr>.Get().RemoveUIItem(tipItem);

        tipItem.uRoot.gameObject.SetActive(false);
        _oreTipItems.Add(tipItem);
        _oreTipItemsFollowUICam.Remove(troopId);
    }

    #endregion

    //第一次获取到服务器行军军队信息
    public void OnMarchSprCreate(Transform marchTra, ulong troopId)
    {
        // When a march sprite first appears, my own troop that is heading to its target is
        // selected automatically and the camera pans to its current position. Other cases and
        // opera maps are ignored.
        if (SLGMapLevel.nowMapType == eMapType.eMapTypeOpera)
            return;
        TroopsInfo troopinfo = SLGMapLevel.slgMapData.GetTroopInfo(troopId);

        if (troopinfo == null)
        {

        }
        else if (troopinfo.byTroopProgress == (byte)TROOP_PROGRESS.TP_GOTO_TARGET
            && SingleObj<ArmyMgr>.Inst.GetIsMyTroopById(troopinfo.TroopId))
        {
            OnMarchSprClick(marchTra, troopId);
            Marchs info = SLGMapLevel.slgMapData.GetMarchById(troopId);
            if (null != info)
            {
                SLGMapLevel.Instance.dungeonCamera.MoveCamera(info.nowPos, 0.3f);
            }
        }
    }
    /// <summary>
    /// 第一次点击 行军UI 此时获取的状态 所有的状态都是初始状态
    /// </summary>
    /// <param name="troopId"></param>
    public void OnMarchSprClick(Transform marchTra, ulong troopId)
    {
        // Opens the troop panel for a march. It needs the troop and its owner city on this map.
        if (SLGMapLevel.nowMapType == eMapType.eMapTypeOpera)
            return;
        TroopsInfo troopinfo = SLGMapLevel.slgMapData.GetTroopInfo(troopId);

        if (troopinfo == null)
            return;

        CityInfo city = SLGMapLevel.slgMapData.GetCityById(troopinfo.wCityUID);
        if (city == null)
            return;

        // The team name gets a gang prefix only when the city's gang id is non-zero.
        troopinfo_root_coord_teamName.text = ((city.iGangID == 0 ? "" : "(" + city.szGangShortName + ")") + city.playerName);

        string state = "";
        switch (troopinfo.byTroopProgress)
        {
            case (byte)TROOP_PROGRESS.TP_GOTO_TARGET:
                state = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("出征");
                break;
            case (byte)TROOP_PROGRESS.TP_BACK:
                state = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回");
                break;
            default:
                break;
        }
        troopinfo_root_coord_state.text = state;

        // The panel is parented under the march sprite so it moves with it. PopUp keeps it there,
        // while any other popup moves it back.
        this.troopinfo.parent = marchTra;
        this.troopinfo.localScale = Vector3.one;
        this.troopinfo.localPosition = Vector3.zero;

        bool isMyTroops = SingleObj<ArmyMgr>.Inst.GetIsMyTroopById(troopId);

        troopinfo_root_acc.gameObject.SetActive(isMyTroops);

        // Recall is offered only for my own troops, either gathering at a resource or still
        // heading to the target.
        bool exitable = false;
        if (isMyTroops)
        {
            if (troopinfo.byTroopState == (byte)TROOP_STATE.TROOP_STATE_GETRES
                && troopinfo.byTroopProgress == (byte)TROOP_PROGRESS.TP_GET_RES)
                exitable = true;
            else if (troopinfo.byTroopProgress == (byte)TROOP_PROGRESS.TP_GOTO_TARGET)
                exitable = true;
        }

        StopCoroutine("TroopTimeCntDown");
        _currentSelectedTroop = troopinfo;
        // Other players' troops heading to a target show a live countdown. Every other case shows
        // the destination coordinate, underlined with NGUI markup because the label is clickable.
        if (!isMyTroops && troopinfo.byTroopProgress == (byte)TROOP_PROGRESS.TP_GOTO_TARGET)
        {
            StartCoroutine("TroopTimeCntDown");
        }
        else
        {
            troopinfo_root_coord_time.text = string.Format("[u]To X:{0},Y:{1}", troopinfo.stOverPos.bPosX, troopinfo.stOverPos.bPosY);
        }

        troopinfo_root_back.gameObject.SetActive(exitable);
        // My own troops in special-pass state hide troop details, portal troops always show them,
        // and otherwise only my own troops do.
        if (isMyTroops && troopinfo.byTroopState == (byte)TROOP_STATE.TROOP_STATE_SPECIAL_PASS)
        {
            //当行军状态为通关，并且是自己友点的时候不显示查看部队详情
            troopinfo_root_troop.gameObject.SetActive(false);
        }
        else if (troopinfo.byTroopState == (byte)TROOP_STATE.TROOP_STATE_PORTAL)
        {
            troopinfo_root_troop.gameObject.SetActive(true);
        }
        else
            troopinfo_root_troop.gameObject.SetActive(isMyTroops);

        _currentTroopId = troopId;

        PopUp(EPopUpType.eTroopInfo);
    }

    public void ResetTroopInfo(bool resetParent)
    {
        // Moves the troop panel back under this form when requested and always hides it.
        if (resetParent)
        {
            troopinfo.parent = transform;
        }
        troopinfo.gameObject.SetActive(false);
    }

    public void UpdateChangeUI()
    {
        // The back button is always hidden first. Outside opera maps the shortcut and player head
        // are pushed once each; opera maps hide the return button.
        NGUITools.SetActive(btn_back.gameObject, false);
        if (SLGMapLevel.nowMapType != eMapType.eMapTypeOpera)
        {
            if (null == rightCut)
            {
                FormManager.Instance().PushShortcut(gameObject, null, true);
                rightCut = Util.Get<Transform>(gameObject, "Shortcut/Topright");
            }

            if (null == playerCut)
            {
                GameObject go = FormManager.Instance().PushCutByName("PlayerHeadCut", gameObject);
                if (null != go)
                {
                    playerCut = go.GetComponent<PlayerHeadCut>();
                    if (null != playerCut)
                        playerCut.RefreshPlayInfo();
                }
            }
        }
        else
        {
            SetReturnMyMapActive(false);
        }

        if (null != gateCut)
        {
            SetReturnMyMapActive(true);
            if (SLGMapLevel.slgMapData.GangMapId == GangInfo.GangId)
            {
                gateCut.Init(GateCut.EGateType.eGangmap);
                if (SLGMapLevel.slgMapData == null || null == SLGMapLevel.slgMapData.MyCity)
                    SetReturnMyMapActive(true);
                else
                    SetReturnMyMapActive(false);
            }
            else
            {
                if (null == SLGMapLevel.slgMapData.MyCity)
                    gateCut.Init(GateCut.EGateType.eViewBattleMap);
                else
                {
                    gateCut.Init(GateCut.EGateType.eInBattleMap);
                    MonoSingleton<SoundManager>.Instance().PlayBGM("battle_bgm_3", true);
                }
            }
        }

    }

    public void MovecityClick(GameObject button)
    {
        // Public entry that runs the same move-city flow as the grid panel button.
        gridinfo_root_movecityClick(button);
    }
    #region 增援部队

    /// <summary>
    /// 给某城援兵
    /// </summary>
    private void ReinforcementCity()
    {
        // Asks how many reinforcements the selected city can hold; CityContainHeroResponse
        // continues the flow.
        SingleObj<ReinforcementsInfoMgr>.Inst.RequestCityContainHeroDetail(SLGMapLevel.slgMapData.mapId,
            _preCell.gridData.wObjectID, CityContainHeroResponse);
    }

    /// <summary>
    /// 获取 城市中援兵的 数量回调
    /// </summary>
    /// <param name="totalNum"></param>
    /// <param name="currentNum"></param>
    private void CityContainHeroResponse(byte totalNum,byte currentNum)
    {
        // A total of 0 means the city cannot take reinforcements, so a tip is shown. Otherwise a
        // confirm form appears, and on confirmation the army picker opens with the free capacity,
        // for example total 5 and current 2 give 3.
        if (totalNum == 0)
        {
            //没有分配大使馆
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家未修建大使馆，无法派出援军"), null);
            return;
        }

        FormManager.Instance().PushForm("ReinforcementConfirmForm", true);
        ReinforcementConfirmForm.Instance.SetContainNum(currentNum, totalNum,
            delegate(bool confirm)
            {
                if (!confirm) return;
                CityInfo city = _preCell.gridData as CityInfo;
                if (null == city) return;

                SingleObj<ArmyMgr>.Inst.OpenArmySelectForm(_preCell.gridData, OnSelectTowerBack,
                    TROOP_STATE.TROOP_STATE_HELP,
                    (byte)(totalNum - currentNum));
            });
    }
    #endregion

    private void OnSelectGatherTimeCallBack(ushort seconds)
    {
        // After the rally duration is chosen, the army picker opens in rally-open state, and the
        // chosen seconds go along with the send request.
        SingleObj<ArmyMgr>.Inst.OpenArmySelectForm(_preCell.gridData, (towerIds, state, walkTime) =>
        {
            PosData pos = new PosData();
            pos.bPosX = (byte)_preCell.gridCell.coord.x;
            pos.bPosY = (byte)_preCell.gridCell.coord.y;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_army");
            SingleObj<ArmyMgr>.Inst.RequestSendTroops(pos, towerIds, state, 0, seconds);
        }, TROOP_STATE.TROOP_STATE_GATHER_OPEN);

    }
    //部队发出之前检查
    private bool CheckBeforeSendTroop()
    {//1 城市不存在 无法出征
        // Runs before any send. With no city of mine on this map, or while leaving, it shows a tip
        // and returns false. Otherwise ArmyMgr decides whether another troop may go out.
        if (SLGMapLevel.slgMapData == null || null == SLGMapLevel.slgMapData.MyCity)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您的城堡不在当前"), null);
            return false;
        }
        else if (IsExitTime())
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("回城状态下不能派遣部队"), null);
            return false;
        }

        return SingleObj<ArmyMgr>.Inst.CanSendMoreTroop(true);
    }

    private void SendTroopDetect(SLGGOInfo gridInfo, string targetName, System.Action<bool> callBack, SLGGOInfo targetInfo = null)
    {
        // Scout travel time is distance over scout speed, from my city to targetInfo if given,
        // else to gridInfo. For example, distance 250 at speed 30 gives 8. The speed comes from
        // the config with id 10, level 0, and without it nothing opens.
        float dis = SingleObj<ArmyMgr>.Inst.GetPosDistance(SLGMapLevel.slgMapData.MyCity, targetInfo ?? gridInfo);
        RESINFO.ArmyUpgradeConfig config = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(10, 0);
        if (config == null)
        {
            ssLogger.LogError("查找不到侦查兵：id=10,level=0");
            return;
        }
        int time = Mathf.FloorToInt(dis / config.iSpeed);
        FormManager.Instance().PushForm("DetectTimeForm", true);
        DetectTimeForm.Instance.SetInfo(time, targetName, callBack);
    }

    private TroopsInfo CheckCurrentOreHoldingInfo()
    {
        // Shows a tip when nobody holds the ore. Popups close either way, so callers only check
        // the returned troop.
        TroopsInfo troop = GetHoldingCurrentOreTroop();
        if (troop == null)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前矿已无人占领"), null);
        }
        PopUp(EPopUpType.eMax);
        return troop;
    }

    private void ConfirmHoldOre(MessageBox box)
    {
        // Ends the tutorial and opens the army picker to gather at the selected resource.
        // Non-resource cells and resources without a config stop here.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

        if (!(_preCell.gridData is SlgResInfo))
            return;
        SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
        if (resInfo.config == null)
            return;

        SingleObj<ArmyMgr>.Inst.OpenArmySelectForm(_preCell.gridData, OnSelectTowerBack,
            TROOP_STATE.TROOP_STATE_GETRES);
    }
    private void movecity_okClick(GameObject button)
    {
        // Leaves building mode and closes popups before asking; the move is sent only from
        // OnConfirmMoveCity.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        _gridMapControl.building = false;
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        PopUp(EPopUpType.eMax);
        MessageBoxManager.Instance.PopMsgBox("注意", "是否确认迁城到此处？", "取消", null, "确定", OnConfirmMoveCity);
    }

    private void movecity_cancleClick(GameObject button)
    {
        // Leaves building mode and closes the move panel without sending anything.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        _gridMapControl.building = false;

        PopUp(EPopUpType.eMax);
    }

    private void maincityClick(GameObject button)
    {
        // Switches the game mode to the main city and loads that scene, clearing
        // SLGMapLevel.Instance so map code stops using it.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        Assets.Scripts.Info.CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest");
        SLGMapLevel.Instance = null;
    }

    private void gohome_spOClick(GameObject button)
    {
        // Pans the camera to my city over 0.3 seconds.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (null != SLGMapLevel.Instance)
        {
            SLGMapLevel.Instance.MoveCameraToMyCtiy(0.3f);
        }
    }

    /// <summary>
    /// Builds one local march line from my city to the selected cell, with a fixed 20-second
    /// duration and uid 1000, then hides the grid panel. Awake hides the button that calls this.
    /// </summary>
    private void gridinfo_root_marchClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (null == _preCell)
            return;

        PopUp(EPopUpType.eMax);

        for (int i = 0; i < 1; i++)
        {
            ResPrefabObj resLine = Util.LoadPrefabObj("marchline");
            resLine.resObj.SetActive(true);

            Marchs m = Util.Add<Marchs>(resLine.resObj);
            m.Reset();
            m.resMarchLine = resLine;
            m.gridmapControl = SLGMapLevel.Instance.GetMapControl();
            m.coordSrc = SLGMapLevel.slgMapData.MyCity.cells[0].gridCell.coord;
            m.coordDest = _preCell.gridCell.coord;
            m._marchSprTemplate = marchroot_n_Marchspr;
            m.EndTime = 20.0f;
            m.NowTime = 0f;
            m.uid = 1000;
            m.Init();
            List<ArmyMeshInfo> armys = SingleObj<ArmyMgr>.Inst.GetArmyMeshInfoByTroopsData(null);
            m.CreateMarchs(armys);
            _preCell.showGrid = false;
            NGUITools.SetActive(gridinfo.gameObject, false);
        }
    }

    private void gridinfo_root_movecityClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // Enters building mode at the selected cell and hides the grid and city panels. The rest
        // runs only when move costs are configured.
        _gridMapControl.building = true;
        if (null != _preCell)
            _preCell.showGrid = false;

        canMoveCity = true;
        _gridMapControl.SetBuildPos(_preCell.GetCellPosition());

        NGUITools.SetActive(gridinfo.gameObject, false);
        NGUITools.SetActive(cityinfo.gameObject, false);

        RESINFO.MoveGangConst[] consts = ResDataSingleton<GangDataManager>.Instance().GetMoveConst();
        if (consts.Length > 0)
        {
            ushort lv = SingleObj<CityMgr>.Inst.GetMainCityLevel();
            // The preview uses the castle model for the current main city level; a previous
            // preview texture is freed first.
            string strTexture = StringUtility.UTF8BytesToString(SingleObj<CityMgr>.Inst.CastleConfigs[lv].szModel);
            if (null != cityTexture)
                SingletonObj<ResManager>.Get().DestroyRes(cityTexture);
            cityTexture = Util.LoadTextureImmediate(strTexture);

            if (cityTexture != null && null != cityTexture.texture)
            {
                movecity_citytexture.mainTexture = cityTexture.texture;
                // The preview is mirrored on x and shown at 70%, so a 400×300 texture becomes
                // 280×210.
                movecity_citytexture.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
                movecity_citytexture.height = (int)(cityTexture.texture.height * 0.7f);
                movecity_citytexture.width = (int)(cityTexture.texture.width * 0.7f);
            }

            uint itemId = consts[0].dwItemID;
            ItemCell cell = SingleObj<ItemMgr>.Inst.GetItemFromBag((ushort)itemId);

            // Starts unaffordable, then picks the cost. Enough items in the bag means paying by
            // item, else enough diamonds means paying by diamond. Otherwise the button stays
            // disabled and shows the diamond price.
            Util.SetButtonEnable(movecity_ok.gameObject, false);
            canMoveCity = false;
            moveCityItemId = 0;

            if (cell != null && cell.Count >= consts[0].dwItemNum)
            {
                movecity_ok_itemicon.spriteName = cell.ItemObj.Icon;
                movecity_ok_unit.enabled = false;
                movecity_ok_itemicon.enabled = true;
                movecity_ok_num.text = consts[0].dwItemNum.ToString();
                Util.SetButtonEnable(movecity_ok.gameObject, true);
                canMoveCity = true;
                SLGMapLevel.Instance.moveCityType = ePosType.ePosTypeFixedByItem;
                moveCityItemId = consts[0].dwItemID;
            }
            else if (Singleton<PlayerGameInfo>.Instance().Diamond.Value >= consts[0].dwDiammondNum)
            {
                movecity_ok_unit.enabled = true;
                movecity_ok_itemicon.enabled = false;
                SLGMapLevel.Instance.moveCityType = ePosType.ePosTypeFixedByDiamond;
                movecity_ok_num.text = consts[0].dwDiammondNum.ToString();
                Util.SetButtonEnable(movecity_ok.gameObject, true);
                canMoveCity = true;
            }
            else
            {
                movecity_ok_itemicon.enabled = false;
                movecity_ok_num.text = consts[0].dwDiammondNum.ToString();
            }

            PopUp(EPopUpType.eMoveCity);
        }
    }
    /// <summary>
    /// 查看大名
    /// </summary>
    /// <param name="go"></param>
    private void cityinfo_root_detailClick(GameObject go)
    {
        // Requests the lord info of the selected city's owner; non-city cells do nothing.
        var city = _preCell.gridData as CityInfo;
        if (city != null)
        {
            Singleton<PlayerGameInfo>.Instance().RequestLordInfo(city.PlayerOpenId);
        }
    }
    /// <summary>
    /// 去我的城市
    /// </summary>
    /// <param name="go"></param>
    private void cityinfo_root_cityClick(GameObject go)
    {
        // Same scene switch as maincityClick: load the main city and clear the map level instance.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        Assets.Scripts.Info.CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest");
        SLGMapLevel.Instance = null;
    }

    /// <summary>
    /// Prefills the jump dialog with the camera centre's cell. An axis outside 0 to width or height
    /// minus 1 keeps its old value, so on a 100-wide map x = 120 is not written.
    /// </summary>
    private void gridcoord_coordClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (null != Camera.main)
        {
            Vector3 center = gridMapControl.slgMaplevel.dungeonCamera.GetCenterPoint();
            if (Util.IsValidVector3(center))
            {
                GridCoord gridCoord = gridMapControl.WorldToGrid(center);
                if (gridCoord.x >= 0 && gridCoord.x < gridMapControl.width)
                    _gotocoord_X_coord.value = gridCoord.x.ToString();
                if (gridCoord.y >= 0 && gridCoord.y < gridMapControl.height)
                    _gotocoord_Y_coord.value = gridCoord.y.ToString();
            }
        }

        PopUp(EPopUpType.eGotoCoord);
    }

    /// <summary>
    /// Jumps only when both inputs parse as integers and the key names an existing cell; anything
    /// else shows the invalid-coordinate tip. A valid jump pans the camera over 0.5 seconds and
    /// closes popups.
    /// </summary>
    private void gotocoord_okClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        int x;
        int y;
        if (!int.TryParse(_gotocoord_X_coord.value, out x) || !int.TryParse(_gotocoord_Y_coord.value, out y))
        {
            FloatingTipManager.Instance.PopMsgBox("错误的坐标");
            return;
        }

        FRI_CellItem cellitem = gridMapControl.GetCellItem(gridMapControl.MakeKey(x, y));
        if (null != cellitem)
        {
            gridMapControl.slgMaplevel.dungeonCamera.MoveCamera(cellitem.GetCellPosition(), 0.5f);
            PopUp(EPopUpType.eMax);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox("错误的坐标");
        }
    }

    private void gotocoord_closeClick(GameObject button)
    {
        // Hides the dialog directly, so lastPopState still says it is open, and the next
        // empty-cell click closes instead of opening grid info.
        NGUITools.SetActive(gotocoord.gameObject, false);
    }

    private void gotocoord_Y_coordClick(GameObject button)
    {

    }

    private void gotocoord_X_coordClick(GameObject button)
    {

    }

    private void TeamInfo_gridTeam_zLastOne_btnMoreClick(GameObject button)
    {
        // Flips between two troops and all troops, then rebuilds the grid.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        _showAllTroops = !_showAllTroops;
        ShowTroopsInfo();
    }

    private void TeamInfo_gridTeam_slot_OutTeamSlotClick(GameObject button)
    {

    }

    private void Oreinfo_root_holdClick(GameObject button)
    {
        if (!CheckBeforeSendTroop())
        {
            return;
        }
        PopUp(EPopUpType.eMax);

        List<TroopsInfo> troops = GetLockOreTroops();
        if (troops != null)
        {
            foreach (TroopsInfo troopsInfo in troops)
            {
                CityInfo cityInfo = troopsInfo.cityOwner;
                if (cityInfo == null)
                    continue;
                if (cityInfo.IsMyCity())
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你已经有部队前往该矿产进行采集。"), null);
                    return;
                }
                if (cityInfo.iGangID == 0 || cityInfo.iGangID != GangInfo.GangId)
                {
                    if (SLGMapLevel.slgMapData != null && SLGMapLevel.slgMapData.MyCity != null
                        && SLGMapLevel.slgMapData.MyCity.IsProtected())
                        MessageBoxManager.Instance.PopMsgBox("", "该矿点已被其它领主锁定，继续行军将会取消保护状态并引发战争，是否继续？", "取消", null, "确定", ConfirmHoldOre);
                    else
                        MessageBoxManager.Instance.PopMsgBox("", "该矿点已被其它领主锁定，继续行军将会造成战争，是否继续？", "取消", null, "确定", ConfirmHoldOre);
                    return;
                }
            }
        }

        // No conflicting lock was found, so the army picker opens directly.
        ConfirmHoldOre(null);
    }

    private void Oreinfo_root_backClick(GameObject button)
    {
        // Hides the ore panel and recalls the holding troop when one is recorded.
        Oreinfo.gameObject.SetActive(false);
        if (_currentTroopId != 0)
            SingleObj<ArmyMgr>.Inst.RequestTroopBack(_currentTroopId);
    }

    private void Oreinfo_root_atkClick(GameObject button)
    {
        // Attacking a held ore goes through the same checks and army picker as holding it.
        Oreinfo_root_holdClick(null);
    }

    private void Oreinfo_root_detectClick(GameObject button)
    {
        // Scouts the ore's holder. The name carries the gang prefix, and the distance is measured
        // to the ore cell passed as targetInfo rather than to the holder's city.
        if (!CheckBeforeSendTroop())
            return;

        TroopsInfo troop = CheckCurrentOreHoldingInfo();
        if (troop != null)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

            CityInfo cityInfo = troop.cityOwner;
            if (cityInfo == null)
                return;
            string name = (string.IsNullOrEmpty(cityInfo.szGangShortName) ? "" : ("(" + cityInfo.szGangShortName + ")")) + cityInfo.playerName;

            SendTroopDetect(cityInfo, name,
                (confirm) =>
                {
                    if (confirm)
                        OnSelectTowerBack(new List<uint>(), TROOP_STATE.TROOP_STATE_DETECT, 0);
                }, 
                _preCell.gridData);
        }
    }

    private void Oreinfo_root_lordInfoClick(GameObject button)
    {
        // Shows lord info of whoever holds the ore; closing popups happens inside the check.
        TroopsInfo troop = CheckCurrentOreHoldingInfo();
        if (troop!= null)
        {
            Singleton<PlayerGameInfo>.Instance().RequestLordInfo(troop.cityOwner.PlayerOpenId);
        }
    }
    //出征弹窗的 召回
    private void troopinfo_root_backClick(GameObject button)
    {
        // Recall opens UseMarchItems, with the rally recall item type for help-gather troops and
        // the normal recall type otherwise.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        PopUp(EPopUpType.eMax);

        UseMarchItems form = FormManager.Instance().PushForm("UseMarchItems", true) as UseMarchItems;
        if (null != form)
        {
            if (_currentSelectedTroop.byTroopState == (byte)(TROOP_STATE.TROOP_STATE_HELP_GATHER))
                form.OpenMarchItemUI(_currentSelectedTroop, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结行军召回"), ITEM_FUNC_TYPE.ITEM_FUNC_GATHER_TROOP_COME_BACK);
            else
                form.OpenMarchItemUI(_currentSelectedTroop, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军召回"), ITEM_FUNC_TYPE.ITEM_FUNC_TROOP_COME_BACK);
        }
    }

    //出征弹窗的加速按钮
    private void troopinfo_root_accClick(GameObject button)
    {
        // Speed-up also opens UseMarchItems, for the troop picked in OnMarchSprClick.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        PopUp(EPopUpType.eMax);

        UseMarchItems form = FormManager.Instance().PushForm("UseMarchItems", true) as UseMarchItems;
        if (null != form)
        {
            form.OpenMarchItemUI(_currentSelectedTroop, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军加速"), ITEM_FUNC_TYPE.ITEM_FUNC_TROOP_SPEED_UP);
        }
    }

    private void troopinfo_root_troopClick(GameObject button)
    {
        // Uses the recorded troop, or else the last gathering troop on the selected resource.
        // Portal troops open the portal detail form.
        TroopsInfo troop = SLGMapLevel.slgMapData.GetTroopInfo(_currentTroopId);
        if (troop == null)
        {
            SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
            if (resInfo != null)
            foreach (TroopsInfo occupyTroop in resInfo.troopsToThis)
            {
                if (occupyTroop.byTroopState == (byte)TROOP_STATE.TROOP_STATE_GETRES)
                {
                    troop = occupyTroop;
                }
            }
        }
        if (troop == null)
            return;
        
        if (troop.byTroopState == (byte)TROOP_STATE.TROOP_STATE_PORTAL)
        {
            FormManager.Instance().PushForm("PortalTroopinfoDetailForm", true);
            PortalTroopinfoDetailForm.Instance.RefreshTroopInfo(troop);
            return;
        }

        TroopinfoDetailForm troopinfo1 = FormManager.Instance().PushForm("TroopinfoDetailForm", true) as TroopinfoDetailForm;
        MyTroopsInfo mtroop = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfoByTroopsId(_currentTroopId);
        // Help-gather troops need the rally details from the server before the detail form can be
        // filled. Other troops are shown directly as a one-item list.
        if (mtroop.byTroopState == (byte)TROOP_STATE.TROOP_STATE_HELP_GATHER)
        {//获取详细集结信息
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_GATHER_LIST_INFO_DETAIL_REQ);
            MyTroopsInfo us = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfoByTroopsId(_currentTroopId);
            if (us == null)
                return;
            // Packs the request id: map id in bits 32 and up, city id in bits 16–31, and the troop
            // id's low 8 bits at the bottom. Map 5, city 3 and troop 0x1234 give
            // 0x0000000500030034.
            ulong troopid = _currentTroopId & 0xff;
            msg.stBody.stGetGatherInfoDetailReq.ullNewsId = (ulong)SLGMapLevel.slgMapData.mapId << 32 | (ulong)(us.wCityUID) <<16 | troopid;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg,
                (CSMsgResult result, CSPKG rsMsg) =>
                {
                    if (result != CSMsgResult.eCSMsgResult_Success || rsMsg == null)
                        return;

                    GetGatherInfoDetailRes res = rsMsg.stBody.stGetGatherInfoDetailRes;
                    if (res.nResult != (int)RESULT.RES_SUCCESS)
                        FloatingTipManager.Instance.PopMsgBox(String.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取失败，错误码为{0}"), res.nResult));
                    else
                    {
                        TroopinfoDetailForm.Instance.SetInfo(res.stCombatGatherDetailListInfo.astCombatGatherDetailOnce.ToList(), false);
                    }
                }
                );
        }
        else
        {
            _currTroops.Clear();
            _currTroops.Add(mtroop);

            if (_currTroops.Count > 0)
            {
                TroopinfoDetailForm.Instance.SetInfo(_currTroops, false);
            }
        }
    }

    private void cityinfo_root_holdClick(GameObject button)
    {
        if (IsMyProtect())
            MessageBoxManager.Instance.PopMsgBox("注意", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你在保护状态中，如果对敌方发起侦查，进攻或者集结，保护状态将会消失，是否确认继续？"), "取消", null, "确定", Cityinfo_root_holdClickOn);
        else
            Cityinfo_root_holdClickOn(new MessageBox());
    }

    void Cityinfo_root_holdClickOn(MessageBox mb)
    {
        // Checks send conditions, then the target's protection, before opening the army picker in
        // combat state.
        if (!CheckBeforeSendTroop())
            return;

        if (!ProtectTips())
            return;

        PopUp(EPopUpType.eMax);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

        SingleObj<ArmyMgr>.Inst.OpenArmySelectForm(_preCell.gridData, OnSelectTowerBack,
            TROOP_STATE.TROOP_STATE_COMBAT);
    }

    private void btn_backClick(GameObject button)
    {
        // Asks for my personal map's data, which leaves this map.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        SLGMapLevel.GetWorldMapData(eMapType.eMapTypePerson, 0);
    }
    //侦查城池
    private void cityinfo_root_DetectClick(GameObject button)
    {
        // Same protection warning as the hold button, then the scout action.
        if (IsMyProtect())
            MessageBoxManager.Instance.PopMsgBox("注意", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你在保护状态中，如果对敌方发起侦查，进攻或者集结，保护状态将会消失，是否确认继续？"), "取消", null, "确定", cityinfo_root_DetectClickOn);
        else
            cityinfo_root_DetectClickOn(new MessageBox());
    }

    private void cityinfo_root_DetectClickOn(MessageBox mb)
    {
        // After the send and protection checks, it opens the scout-time form. Confirming sends an
        // empty tower list in scout state.
        if (!CheckBeforeSendTroop())
            return;

        if (!ProtectTips())
            return;

        PopUp(EPopUpType.eMax);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (_preCell == null || null == _preCell.gridData)
            return;
        CityInfo cityInfo = _preCell.gridData as CityInfo;
        if (cityInfo == null)
            return;
        string name = (string.IsNullOrEmpty(cityInfo.szGangShortName) ? "" : ("(" + cityInfo.szGangShortName + ")")) + cityInfo.playerName;
        SendTroopDetect(cityInfo, name,
            (confirm) =>
            {
                if (confirm)
                    OnSelectTowerBack(new List<uint>(), TROOP_STATE.TROOP_STATE_DETECT, 0);
            });
    }
    //离开当前地图
    private void cityinfo_root_BackClick(GameObject button)
    {
        // Closes popups and leaves the current map through the map level when one exists.
        PopUp(EPopUpType.eMax);
        if (null != SLGMapLevel.Instance)
        {
            SLGMapLevel.Instance.DoExistMap();
        }
    }

    private void troopinfo_root_coord_timeClick(GameObject button)
    {
        // Pans the camera to the selected troop's target when it has one.
        if (_currentSelectedTroop == null)
            return;

        if(null != _currentSelectedTroop.targetInfo)
            SLGMapLevel.Instance.dungeonCamera.MoveCamera(_currentSelectedTroop.targetInfo.GetPosition(), 0.3f);
    }

    //援助城
    private void cityinfo_root_reinforcementClick(GameObject go)
    {
        // Acts only on cities in my gang. With no reinforcement troop of mine there yet, it checks
        // send conditions and starts ReinforcementCity, so each city gets at most one. Otherwise
        // it opens that troop's details, logging an error when my troop data lacks it.
        if (_preCell == null || null == _preCell.gridData)
            return;
        CityInfo cityInfo = _preCell.gridData as CityInfo;
        if (cityInfo == null)
            return;
        if (cityInfo.iGangID != GangInfo.GangId)
            return;

        TroopsInfo troopsInfo = SingleObj<ArmyMgr>.Inst.GetReinforcementTroopByCityId(cityInfo.wObjectID);

        //只能处理一条 增援
        if (null == troopsInfo)
        {
            if (!CheckBeforeSendTroop())
                return;

            PopUp(EPopUpType.eMax);

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

            ReinforcementCity();
        }

        else
        {
            PopUp(EPopUpType.eMax);

            MyTroopsInfo info = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfoByTroopsId(troopsInfo.TroopId);
            if (null == info)
            {
                //军队数据不同步
                ssLogger.LogError("军队数据不同步");
                return;
            }
            FormManager.Instance().PushForm("TroopDetailForm", true);
            TroopDetailForm.Instance.ShowTroopsInfo(info);
        }
    }
    //侦查怪物
    private void monsterinfo_root_DetectClick(GameObject button)
    {
        // Sends a scout to the monster, using its configured name on the scout-time form.
        if (!CheckBeforeSendTroop())
            return;

        PopUp(EPopUpType.eMax);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (_preCell == null || null == _preCell.gridData)
            return;
        SlgMonsterInfo monsterInfo = _preCell.gridData as SlgMonsterInfo;
        if (monsterInfo == null)
            return;

        string name = monsterInfo.config.MonsterName;
        SendTroopDetect(monsterInfo, name,
            (confirm) =>
            {
                if (confirm)
                    OnSelectTowerBack(new List<uint>(), TROOP_STATE.TROOP_STATE_DETECT_MONSTER, 0);
            });
    }
    //袭击 挑战野怪
    private void monsterinfo_root_holdClick(GameObject button)
    {
        // Attacks a monster after two gates: enough stamina, and a level at most one above the
        // highest defeated level. With 3 defeated, a level 5 monster is refused, because 5 is
        // above 4, and the tip asks to beat level 4 first; level 4 is allowed.
        if (!CheckBeforeSendTroop())
            return;

        PopUp(EPopUpType.eMax);

        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

        if (!SingleObj<ArmyMgr>.Inst.CanSendMoreTroop(true))
            return;

        SlgMonsterInfo monsterInfo = _preCell.gridData as SlgMonsterInfo;
        if (monsterInfo == null || monsterInfo.config == null)
            return;

        if (monsterInfo.config.HeartCost > Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber)
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format("需要{0}点体力才能进攻", monsterInfo.config.HeartCost));
            return;
        }

        if (monsterInfo.config.MonsterLevel > Singleton<PlayerGameInfo>.Instance().DefeatMonsterLevel+1)
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format("你需要先击败Lv.{0}的怪物才能进攻", monsterInfo.config.MonsterLevel -1));
            return;
        }
        float dis = 0f;
        if (null != SLGMapLevel.Instance)
        {
            SLGGOInfo info = SLGMapLevel.slgMapData.MyCity;
            if (info != null)
            {
                dis = SingleObj<ArmyMgr>.Inst.GetPosDistance(info, monsterInfo);
            }
        }

        SingleObj<ArmyMgr>.Inst.OpenArmySelectForm(_preCell.gridData, OnSelectTowerBack,
            TROOP_STATE.TROOP_STATE_MONSTER);
    }
    //详情
    private void monsterinfo_root_detailClick(GameObject button)
    {
        // Closes popups and opens the monster detail form; cells without monster config do
        // nothing.
        PopUp(EPopUpType.eMax);

        SlgMonsterInfo monsterInfo = _preCell.gridData as SlgMonsterInfo;
        if (monsterInfo == null || monsterInfo.config == null)
            return;

        FormManager.Instance().PushForm("SlgMonsterInfoForm", true);
        SlgMonsterInfoForm.Instance.ShowMonsterDetail(monsterInfo);
    }
    //发起集结
    private void cityinfo_root_gatherClick(GameObject button)
    {
        // Same protection warning as attack and scout, then the rally flow.
        if (IsMyProtect())
            MessageBoxManager.Instance.PopMsgBox("注意", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你在保护状态中，如果对敌方发起侦查，进攻或者集结，保护状态将会消失，是否确认继续？"), "取消", null, "确定", cityinfo_root_gatherClickOn);
        else
            cityinfo_root_gatherClickOn(new MessageBox());
    }

    private void cityinfo_root_gatherClickOn(MessageBox mb)
    {
        // A rally needs a gang and a built war fortress. It then checks target protection and
        // opens the duration picker, whose choice reaches OnSelectGatherTimeCallBack.
        if (!CheckBeforeSendTroop())
            return;

        PopUp(EPopUpType.eMax);

        if (GangInfo.GangId == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("必须先加入公会才能发起集结"), null);
            return;
        }
        else if (SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS) <= 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("必须先修建战争大厅才能发起集结"), null);
            return;
        }

        if (!ProtectTips())
            return;

        FormManager.Instance().PushForm("GatherChooseTimeForm", true);
        GatherChooseTimeForm.Instance.SetCallBack(OnSelectGatherTimeCallBack);

    }

    //采集部队详情
    private void Oreinfo_root_troopinfoClick(GameObject button)
    {
        // Opens gathering details for the recorded troop, or else for the last gathering troop on
        // this resource that belongs to me. It fills level, name, position, amount left, gather
        // speed and icon from the resource config.
        _currTroops.Clear();
        FormManager.Instance().PushForm("TroopinfoDetailForm", true);
        MyTroopsInfo mtroop = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfoByTroopsId(_currentTroopId);
        if (mtroop == null)
        {
            SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
            foreach (TroopsInfo occupyTroop in resInfo.troopsToThis)
            {
                if (occupyTroop.byTroopState == (byte)TROOP_STATE.TROOP_STATE_GETRES)
                {
                    mtroop = SingleObj<ArmyMgr>.Inst.GetMyTroopsInfoByTroopsId(occupyTroop.TroopId);
                }
            }
        }
        if (mtroop != null)
        {
            CollectData data = new CollectData();
            SlgResInfo resInfo = _preCell.gridData as SlgResInfo;
            data.lv = resInfo.config.bResLevel;
            data.name = Util.GetName((eWorldMapResType)resInfo.config.bResType);
            data.Pos.x = _preCell.gridCell.coord.x;
            data.Pos.y = _preCell.gridCell.coord.y;
            data.Count = resInfo.LastResNum;
            data.Speed = resInfo.config.wResGather;
            data.Icon = Util.GetIconName((eWorldMapResType)resInfo.config.bResType);
            data.PreCell = _preCell;
            data.TroopinfoID = _currentTroopId;
            _currTroops.Add(mtroop);
            TroopinfoDetailForm.Instance.SetInfo(_currTroops, true, data);
            return;
        }
    }

    private void returnmymapClick(GameObject button)
    {
        // Without a city of mine here, it returns to the personal map; with one, it asks for the
        // exit map type.
        if (null == SLGMapLevel.slgMapData.MyCity)
            SLGMapLevel.GetWorldMapData(eMapType.eMapTypePerson, 0);
        else
            SLGMapLevel.GetWorldMapData(eMapType.eMapTypeExit, 0);
    }

    /// <summary>
    /// Popup kinds for PopUp. eMax means no popup is open and also sits past the real values.
    /// </summary>
    public enum EPopUpType
    {
        eGridInfo = 1,
        eCityInfo = 2,
        eOreinfo = 3,
        eMoveCity = 4,
        eGotoCoord = 5,
        eTroopInfo = 6,
        eMonsterInfo =7,
        eMax = 8
    }
}
