/*
 * Runs the mailbox screen: a tab strip of mail tables, a paged mail list, and a detail pane that
 * switches panels by mail type. Awake binds the prefab widgets and slot templates. OnOpen builds
 * the tabs from config, marks which tabs hold unread mail and selects one. Selecting a tab fills
 * the list from MailMgr's cache or asks the server through AppendMails, and selecting a mail
 * stores it in _mSelectMail and _mSelectSlot before ShowMailInfo redraws the pane. Buttons send
 * single or table-wide operations through MailMgr, and their callbacks edit _mailDataProvider,
 * mark slots dirty and redraw. The static Instance and CurrentSelectTable are shared with outside
 * code and kept between openings.
 */
using Assets.Scripts.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// Form for the mail screen. Instance points at the live form from Awake and OnOpen until OnDestroy
/// clears it, so outside code should check it for null before use.
/// </summary>
public class MailForm : Form
{
    /// <summary>
    /// Read-only accessors for the widgets that DoRegisterItem finds. Each returns null until Awake
    /// has run, and none of them has a setter, so the widget references are fixed for the form's
    /// lifetime.
    /// </summary>
    public UIItemGrid gridTable
    {
        get
        {
            return _gridTable;
        }
    }

    public Transform slot_MailTableSlot
    {
        get
        {
            return _slot_MailTableSlot;
        }
    }

    public Transform goMailInfo
    {
        get
        {
            return _goMailInfo;
        }
    }

    public UIButton btnIgnoreInviteGang
    {
        get
        {
            return _btnIgnoreInviteGang;
        }
    }

    public UIButton btnConfirmInviteGang
    {
        get
        {
            return _btnConfirmInviteGang;
        }
    }

    public UIButton btnDelete
    {
        get
        {
            return _btnDelete;
        }
    }

    public UILabel goReceived
    {
        get
        {
            return _goReceived;
        }
    }

    public Transform tbGangInvite
    {
        get
        {
            return _tbGangInvite;
        }
    }

    public UILabel lblInviterGangProsper
    {
        get
        {
            return _lblInviterGangProsper;
        }
    }

    public UILabel lblInviterGangMemberCount
    {
        get
        {
            return _lblInviterGangMemberCount;
        }
    }

    public UILabel lblInviterGangLeader
    {
        get
        {
            return _lblInviterGangLeader;
        }
    }

    public UILabel lblinviterGangName
    {
        get
        {
            return _lblinviterGangName;
        }
    }

    public UISprite sprInviterGangIcon
    {
        get
        {
            return _sprInviterGangIcon;
        }
    }

    public UILabel lblInviter
    {
        get
        {
            return _lblInviter;
        }
    }

    public Transform tbMonsterFightResult
    {
        get
        {
            return _tbMonsterFightResult;
        }
    }

    public UISprite winOrLose
    {
        get
        {
            return _winOrLose;
        }
    }

    public Transform lose
    {
        get
        {
            return _lose;
        }
    }

    public UILabel lbl_static1
    {
        get
        {
            return _lbl_static1;
        }
    }

    public UILabel lbl_losedDesc1
    {
        get
        {
            return _lbl_losedDesc1;
        }
    }

    public Transform win
    {
        get
        {
            return _win;
        }
    }

    public UIScrollView drag_panel
    {
        get
        {
            return _drag_panel;
        }
    }

    public UILabel lbl_expValue
    {
        get
        {
            return _lbl_expValue;
        }
    }

    public UILabel lblMonsterRecover
    {
        get
        {
            return _lblMonsterRecover;
        }
    }

    public UILabel lblMonsterRecoverValue
    {
        get
        {
            return _lblMonsterRecoverValue;
        }
    }

    public UILabel lblMonsterValue
    {
        get
        {
            return _lblMonsterValue;
        }
    }

    public UILabel lblMonsterPos
    {
        get
        {
            return _lblMonsterPos;
        }
    }

    public UILabel lblMonsterName
    {
        get
        {
            return _lblMonsterName;
        }
    }

    public UISprite sprMonsterIcon
    {
        get
        {
            return _sprMonsterIcon;
        }
    }

    public UILabel lblRecoverValue
    {
        get
        {
            return _lblRecoverValue;
        }
    }

    public UILabel lblRecover
    {
        get
        {
            return _lblRecover;
        }
    }

    public UILabel lblMyValue
    {
        get
        {
            return _lblMyValue;
        }
    }

    public UILabel lblMyPos
    {
        get
        {
            return _lblMyPos;
        }
    }

    public UILabel lblMyName
    {
        get
        {
            return _lblMyName;
        }
    }

    public UISprite sprMyIcon
    {
        get
        {
            return _sprMyIcon;
        }
    }

    public UILabel lblMonsterFightTime
    {
        get
        {
            return _lblMonsterFightTime;
        }
    }

    public UILabel lblMonsterFightPos
    {
        get
        {
            return _lblMonsterFightPos;
        }
    }

    public UITable tbMonsterDetect
    {
        get
        {
            return _tbMonsterDetect;
        }
    }

    public UISprite goDTMonsterDef
    {
        get
        {
            return _goDTMonsterDef;
        }
    }

    public UIItemGrid gridMonsterTeam
    {
        get
        {
            return _gridMonsterTeam;
        }
    }

    public UISprite slot_SLGMonsterArmySlot
    {
        get
        {
            return _slot_SLGMonsterArmySlot;
        }
    }

    public UIScrollView loot_drag_panel
    {
        get
        {
            return _loot_drag_panel;
        }
    }

    public UILabel lbl_loot_expValue
    {
        get
        {
            return _lbl_loot_expValue;
        }
    }

    public UILabel lblDTMonsterTotalArmyNum
    {
        get
        {
            return _lblDTMonsterTotalArmyNum;
        }
    }

    public UILabel lblDTMonsterDefNum
    {
        get
        {
            return _lblDTMonsterDefNum;
        }
    }

    public UILabel lblDTMonsterName
    {
        get
        {
            return _lblDTMonsterName;
        }
    }

    public UILabel lblDTMonsterPos
    {
        get
        {
            return _lblDTMonsterPos;
        }
    }

    public UILabel lblDTMonsterLevel
    {
        get
        {
            return _lblDTMonsterLevel;
        }
    }

    public UISprite monsterSprIcon
    {
        get
        {
            return _monsterSprIcon;
        }
    }

    public Transform goDetectFail
    {
        get
        {
            return _goDetectFail;
        }
    }

    public UILabel lblDetectFailTime
    {
        get
        {
            return _lblDetectFailTime;
        }
    }

    public UILabel lblDetectFail
    {
        get
        {
            return _lblDetectFail;
        }
    }

    public UITable tbDetect
    {
        get
        {
            return _tbDetect;
        }
    }

    public UISprite goDTDef
    {
        get
        {
            return _goDTDef;
        }
    }

    public UIItemTable tbDTDefTeam
    {
        get
        {
            return _tbDTDefTeam;
        }
    }

    public Transform slot_SLGDetectTeamSlot
    {
        get
        {
            return _slot_SLGDetectTeamSlot;
        }
    }

    public UISprite goDTRes
    {
        get
        {
            return _goDTRes;
        }
    }

    public UISprite sprDTResBg
    {
        get
        {
            return _sprDTResBg;
        }
    }

    public UIItemGrid gridDTRes
    {
        get
        {
            return _gridDTRes;
        }
    }

    public Transform slot_SLGBtResSlot
    {
        get
        {
            return _slot_SLGBtResSlot;
        }
    }

    public UILabel lblDTTotalArmyNum
    {
        get
        {
            return _lblDTTotalArmyNum;
        }
    }

    public UILabel lblDTHelpNum
    {
        get
        {
            return _lblDTHelpNum;
        }
    }

    public UILabel lblDTDefNum
    {
        get
        {
            return _lblDTDefNum;
        }
    }

    public UILabel lblDTName
    {
        get
        {
            return _lblDTName;
        }
    }

    public UILabel lblDTPos
    {
        get
        {
            return _lblDTPos;
        }
    }

    public UILabel lblDTLevel
    {
        get
        {
            return _lblDTLevel;
        }
    }

    public UISprite sprVip
    {
        get
        {
            return _sprVip;
        }
    }

    public UIGrid gridVip
    {
        get
        {
            return _gridVip;
        }
    }

    public UISprite sprVip2
    {
        get
        {
            return _sprVip2;
        }
    }

    public UISprite sprVip1
    {
        get
        {
            return _sprVip1;
        }
    }

    public UISprite sprIcon
    {
        get
        {
            return _sprIcon;
        }
    }

    public UITable tbFightResult
    {
        get
        {
            return _tbFightResult;
        }
    }

    public Transform ignore_MailFightPlayerInfo
    {
        get
        {
            return _ignore_MailFightPlayerInfo;
        }
    }

    public Transform n_MailFightPlayerInfo
    {
        get
        {
            return _n_MailFightPlayerInfo;
        }
    }

    public UIItemGrid gridFightCoin
    {
        get
        {
            return _gridFightCoin;
        }
    }

    public Transform tempFightCoin
    {
        get
        {
            return _tempFightCoin;
        }
    }

    public UILabel lblFightTime
    {
        get
        {
            return _lblFightTime;
        }
    }

    public UILabel lblFightPos
    {
        get
        {
            return _lblFightPos;
        }
    }

    public UITable tbNormal
    {
        get
        {
            return _tbNormal;
        }
    }

    public UIItemGrid gridItem
    {
        get
        {
            return _gridItem;
        }
    }

    public UIItemGrid gridCoin
    {
        get
        {
            return _gridCoin;
        }
    }

    public Transform tempCoin
    {
        get
        {
            return _tempCoin;
        }
    }

    public UILabel lblEx
    {
        get
        {
            return _lblEx;
        }
    }

    public UILabel lblContent
    {
        get
        {
            return _lblContent;
        }
    }

    public UILabel lblTitleRight
    {
        get
        {
            return _lblTitleRight;
        }
    }

    public UIButton btnFun
    {
        get
        {
            return _btnFun;
        }
    }

    public UILabel lblBtnFun
    {
        get
        {
            return _lblBtnFun;
        }
    }

    public Transform goScrollRefresh
    {
        get
        {
            return _goScrollRefresh;
        }
    }

    public Transform loadEndPos
    {
        get
        {
            return _loadEndPos;
        }
    }

    public Transform loadPos
    {
        get
        {
            return _loadPos;
        }
    }

    public UIButton btnAllDelete
    {
        get
        {
            return _btnAllDelete;
        }
    }

    public UIButton btnAllGet
    {
        get
        {
            return _btnAllGet;
        }
    }

    public UIButton btnAllRead
    {
        get
        {
            return _btnAllRead;
        }
    }

    public UILabel lblNoMail
    {
        get
        {
            return _lblNoMail;
        }
    }

    public UIScrollView scroll
    {
        get
        {
            return _scroll;
        }
    }

    public UITable tbAll
    {
        get
        {
            return _tbAll;
        }
    }

    public UIItemGrid gridMail
    {
        get
        {
            return _gridMail;
        }
    }

    public UISprite tempMail
    {
        get
        {
            return _tempMail;
        }
    }

    public Transform load
    {
        get
        {
            return _load;
        }
    }

    public UILabel lblTitleLeft
    {
        get
        {
            return _lblTitleLeft;
        }
    }

    public UIButton btnEdit
    {
        get
        {
            return _btnEdit;
        }
    }

    public UIButton btnBack
    {
        get
        {
            return _btnBack;
        }
    }

    /// <summary>
    /// Finds every widget by a path relative to this form's GameObject and wires the click
    /// handlers. The paths mirror the prefab hierarchy, so a renamed or moved node in the prefab
    /// must be changed here too. Awake calls this before anything else touches the accessors.
    /// </summary>
    private void DoRegisterItem()
    {
        _gridTable = Util.Get<UIItemGrid>(base.gameObject, "out_gridTable");
        _slot_MailTableSlot = Util.Get<Transform>(base.gameObject, "out_gridTable/out_slot_MailTableSlot");
        // Assigning onClick replaces any delegate already on the listener instead of adding one.
        // Handlers are attached to template objects, which the grids use as the pattern for the
        // rows they create.
        UIEventListener.Get(_slot_MailTableSlot.gameObject).onClick = slot_MailTableSlotClick;
        _goMailInfo = Util.Get<Transform>(base.gameObject, "out_goMailInfo");
        _btnIgnoreInviteGang = Util.Get<UIButton>(base.gameObject, "out_goMailInfo/out_btnIgnoreInviteGang");
        UIEventListener.Get(_btnIgnoreInviteGang.gameObject).onClick = btnIgnoreInviteGangClick;
        _btnConfirmInviteGang = Util.Get<UIButton>(base.gameObject, "out_goMailInfo/out_btnConfirmInviteGang");
        UIEventListener.Get(_btnConfirmInviteGang.gameObject).onClick = btnConfirmInviteGangClick;
        _btnDelete = Util.Get<UIButton>(base.gameObject, "out_goMailInfo/out_btnDelete");
        UIEventListener.Get(_btnDelete.gameObject).onClick = btnDeleteClick;
        _goReceived = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/out_goReceived");
        // The detail pane has one container for each kind of mail: gang invite, monster fight,
        // monster detect, detect failure, player detect, player fight and normal. ShowMailInfo
        // shows exactly one of them at a time.
        _tbGangInvite = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite");
        _lblInviterGangProsper = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/lblgangprosper/out_lblInviterGangProsper");
        _lblInviterGangMemberCount = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/lblgangmembercount/out_lblInviterGangMemberCount");
        _lblInviterGangLeader = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/lblgangleader/out_lblInviterGangLeader");
        _lblinviterGangName = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/out_lblinviterGangName");
        _sprInviterGangIcon = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/out_sprInviterGangIcon");
        _lblInviter = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbGangInvite/Sprite/out_lblInviter");
        _tbMonsterFightResult = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult");
        _winOrLose = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose");
        _lose = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_lose");
        _lbl_static1 = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_lose/out_lbl_static1");
        _lbl_losedDesc1 = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_lose/out_lbl_losedDesc1");
        _win = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_win");
        _drag_panel = Util.Get<UIScrollView>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_win/out_drag_panel");
        _lbl_expValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/out_winOrLose/out_win/out_drag_panel/spr_expFrame/out_lbl_expValue");
        _lblMonsterRecover = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/MonsterPro/MonsterArmyProSlot/out_lblMonsterRecover");
        _lblMonsterRecoverValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/MonsterPro/MonsterArmyProSlot/out_lblMonsterRecoverValue");
        _lblMonsterValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/MonsterPro/MonsterArmyProSlot/out_lblMonsterValue");
        _lblMonsterPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/out_lblMonsterPos");
        _lblMonsterName = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/out_lblMonsterName");
        _sprMonsterIcon = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MonsterMailFightInfo/monsterHead/out_sprMonsterIcon");
        _lblRecoverValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/MyPro/MyArmyProSlot/out_lblRecoverValue");
        _lblRecover = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/MyPro/MyArmyProSlot/out_lblRecover");
        _lblMyValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/MyPro/MyArmyProSlot/out_lblMyValue");
        _lblMyPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/out_lblMyPos");
        _lblMyName = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/out_lblMyName");
        _sprMyIcon = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/playerInfo/MyFightInfo/myHead/out_sprMyIcon");
        _lblMonsterFightTime = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/Sprite/out_lblMonsterFightTime");
        _lblMonsterFightPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterFightResult/Sprite/out_lblMonsterFightPos");
        _tbMonsterDetect = Util.Get<UITable>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect");
        _goDTMonsterDef = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/out_goDTMonsterDef");
        _gridMonsterTeam = Util.Get<UIItemGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/out_goDTMonsterDef/out_gridMonsterTeam");
        _slot_SLGMonsterArmySlot = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/out_goDTMonsterDef/out_gridMonsterTeam/out_slot_SLGMonsterArmySlot");
        _loot_drag_panel = Util.Get<UIScrollView>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/loot_title/loot_bg/out_loot_drag_panel");
        _lbl_loot_expValue = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/loot_title/loot_bg/out_loot_drag_panel/spr_loot_expFrame/out_lbl_loot_expValue");
        _lblDTMonsterTotalArmyNum = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/out_lblDTMonsterTotalArmyNum");
        _lblDTMonsterDefNum = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/out_lblDTMonsterDefNum");
        _lblDTMonsterName = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/out_lblDTMonsterName");
        _lblDTMonsterPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/out_lblDTMonsterPos");
        _lblDTMonsterLevel = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/out_lblDTMonsterLevel");
        _monsterSprIcon = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbMonsterDetect/monsterBaseInfo/monsterHead/out_monsterSprIcon");
        _goDetectFail = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_goDetectFail");
        _lblDetectFailTime = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_goDetectFail/out_lblDetectFailTime");
        _lblDetectFail = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_goDetectFail/out_lblDetectFail");
        _tbDetect = Util.Get<UITable>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect");
        _goDTDef = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTDef");
        _tbDTDefTeam = Util.Get<UIItemTable>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTDef/out_tbDTDefTeam");
        _slot_SLGDetectTeamSlot = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTDef/out_tbDTDefTeam/out_slot_SLGDetectTeamSlot");
        UIEventListener.Get(_slot_SLGDetectTeamSlot.gameObject).onClick = slot_SLGDetectTeamSlotClick;
        _goDTRes = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTRes");
        _sprDTResBg = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTRes/out_sprDTResBg");
        _gridDTRes = Util.Get<UIItemGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTRes/out_sprDTResBg/out_gridDTRes");
        _slot_SLGBtResSlot = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/out_goDTRes/out_sprDTResBg/out_gridDTRes/out_slot_SLGBtResSlot");
        _lblDTTotalArmyNum = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTTotalArmyNum");
        _lblDTHelpNum = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTHelpNum");
        _lblDTDefNum = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTDefNum");
        _lblDTName = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTName");
        _lblDTPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTPos");
        _lblDTLevel = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/out_lblDTLevel");
        _sprVip = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/head/out_sprVip");
        _gridVip = Util.Get<UIGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/head/out_sprVip/out_gridVip");
        _sprVip2 = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/head/out_sprVip/out_gridVip/out_sprVip2");
        _sprVip1 = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/head/out_sprVip/out_gridVip/out_sprVip1");
        _sprIcon = Util.Get<UISprite>(base.gameObject, "out_goMailInfo/MailInfo/out_tbDetect/baseInfo/head/out_sprIcon");
        _tbFightResult = Util.Get<UITable>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult");
        _ignore_MailFightPlayerInfo = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/playerInfo/out_ignore_MailFightPlayerInfo");
        _n_MailFightPlayerInfo = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/playerInfo/out_n_MailFightPlayerInfo");
        _gridFightCoin = Util.Get<UIItemGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/res/out_gridFightCoin");
        _tempFightCoin = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/res/out_gridFightCoin/out_tempFightCoin");
        _lblFightTime = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/Sprite/out_lblFightTime");
        _lblFightPos = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbFightResult/Sprite/out_lblFightPos");
        _tbNormal = Util.Get<UITable>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal");
        _gridItem = Util.Get<UIItemGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal/out_gridItem");
        _gridCoin = Util.Get<UIItemGrid>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal/out_gridCoin");
        _tempCoin = Util.Get<Transform>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal/out_gridCoin/out_tempCoin");
        _lblEx = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal/out_lblEx");
        _lblContent = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/MailInfo/out_tbNormal/out_lblContent");
        _lblTitleRight = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/out_lblTitleRight");
        _btnFun = Util.Get<UIButton>(base.gameObject, "out_goMailInfo/out_btnFun");
        UIEventListener.Get(_btnFun.gameObject).onClick = btnFunClick;
        _lblBtnFun = Util.Get<UILabel>(base.gameObject, "out_goMailInfo/out_btnFun/out_lblBtnFun");
        // Widgets from here down belong to the list side: the refresh container, the table-wide
        // buttons, the empty-list label and the scrolling mail grid.
        _goScrollRefresh = Util.Get<Transform>(base.gameObject, "out_goScrollRefresh");
        _loadEndPos = Util.Get<Transform>(base.gameObject, "out_goScrollRefresh/out_loadEndPos");
        _loadPos = Util.Get<Transform>(base.gameObject, "out_goScrollRefresh/out_loadPos");
        _btnAllDelete = Util.Get<UIButton>(base.gameObject, "out_goScrollRefresh/out_btnAllDelete");
        UIEventListener.Get(_btnAllDelete.gameObject).onClick = btnAllDeleteClick;
        _btnAllGet = Util.Get<UIButton>(base.gameObject, "out_goScrollRefresh/out_btnAllGet");
        UIEventListener.Get(_btnAllGet.gameObject).onClick = btnAllGetClick;
        _btnAllRead = Util.Get<UIButton>(base.gameObject, "out_goScrollRefresh/out_btnAllRead");
        UIEventListener.Get(_btnAllRead.gameObject).onClick = btnAllReadClick;
        _lblNoMail = Util.Get<UILabel>(base.gameObject, "out_goScrollRefresh/out_lblNoMail");
        _scroll = Util.Get<UIScrollView>(base.gameObject, "out_goScrollRefresh/out_scroll");
        _tbAll = Util.Get<UITable>(base.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll");
        _gridMail = Util.Get<UIItemGrid>(base.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_gridMail");
        _tempMail = Util.Get<UISprite>(base.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_gridMail/out_tempMail");
        UIEventListener.Get(_tempMail.gameObject).onClick = tempMailClick;
        _load = Util.Get<Transform>(base.gameObject, "out_goScrollRefresh/out_scroll/out_tbAll/out_load");
        _lblTitleLeft = Util.Get<UILabel>(base.gameObject, "Title/lab/out_lblTitleLeft");
        _btnEdit = Util.Get<UIButton>(base.gameObject, "Topleft/out_btnEdit");
        UIEventListener.Get(_btnEdit.gameObject).onClick = btnEditClick;
        _btnBack = Util.Get<UIButton>(base.gameObject, "Topleft/out_btnBack");
        UIEventListener.Get(_btnBack.gameObject).onClick = btnBackClick;
    }

    /// <summary>
    /// Backing fields for the accessors above. DoRegisterItem assigns them once and nothing else in
    /// this form writes them.
    /// </summary>
    private UIItemGrid _gridTable;

    private Transform _slot_MailTableSlot;

    private Transform _goMailInfo;

    private UIButton _btnIgnoreInviteGang;

    private UIButton _btnConfirmInviteGang;

    private UIButton _btnDelete;

    private UILabel _goReceived;

    private Transform _tbGangInvite;

    private UILabel _lblInviterGangProsper;

    private UILabel _lblInviterGangMemberCount;

    private UILabel _lblInviterGangLeader;

    private UILabel _lblinviterGangName;

    private UISprite _sprInviterGangIcon;

    private UILabel _lblInviter;

    private Transform _tbMonsterFightResult;

    private UISprite _winOrLose;

    private Transform _lose;

    private UILabel _lbl_static1;

    private UILabel _lbl_losedDesc1;

    private Transform _win;

    private UIScrollView _drag_panel;

    private UILabel _lbl_expValue;

    private UILabel _lblMonsterRecover;

    private UILabel _lblMonsterRecoverValue;

    private UILabel _lblMonsterValue;

    private UILabel _lblMonsterPos;

    private UILabel _lblMonsterName;

    private UISprite _sprMonsterIcon;

    private UILabel _lblRecoverValue;

    private UILabel _lblRecover;

    private UILabel _lblMyValue;

    private UILabel _lblMyPos;

    private UILabel _lblMyName;

    private UISprite _sprMyIcon;

    private UILabel _lblMonsterFightTime;

    private UILabel _lblMonsterFightPos;

    private UITable _tbMonsterDetect;

    private UISprite _goDTMonsterDef;

    private UIItemGrid _gridMonsterTeam;

    private UISprite _slot_SLGMonsterArmySlot;

    private UIScrollView _loot_drag_panel;

    private UILabel _lbl_loot_expValue;

    private UILabel _lblDTMonsterTotalArmyNum;

    private UILabel _lblDTMonsterDefNum;

    private UILabel _lblDTMonsterName;

    private UILabel _lblDTMonsterPos;

    private UILabel _lblDTMonsterLevel;

    private UISprite _monsterSprIcon;

    private Transform _goDetectFail;

    private UILabel _lblDetectFailTime;

    private UILabel _lblDetectFail;

    private UITable _tbDetect;

    private UISprite _goDTDef;

    private UIItemTable _tbDTDefTeam;

    private Transform _slot_SLGDetectTeamSlot;

    private UISprite _goDTRes;

    private UISprite _sprDTResBg;

    private UIItemGrid _gridDTRes;

    private Transform _slot_SLGBtResSlot;

    private UILabel _lblDTTotalArmyNum;

    private UILabel _lblDTHelpNum;

    private UILabel _lblDTDefNum;

    private UILabel _lblDTName;

    private UILabel _lblDTPos;

    private UILabel _lblDTLevel;

    private UISprite _sprVip;

    private UIGrid _gridVip;

    private UISprite _sprVip2;

    private UISprite _sprVip1;

    private UISprite _sprIcon;

    private UITable _tbFightResult;

    private Transform _ignore_MailFightPlayerInfo;

    private Transform _n_MailFightPlayerInfo;

    private UIItemGrid _gridFightCoin;

    private Transform _tempFightCoin;

    private UILabel _lblFightTime;

    private UILabel _lblFightPos;

    private UITable _tbNormal;

    private UIItemGrid _gridItem;

    private UIItemGrid _gridCoin;

    private Transform _tempCoin;

    private UILabel _lblEx;

    private UILabel _lblContent;

    private UILabel _lblTitleRight;

    private UIButton _btnFun;

    private UILabel _lblBtnFun;

    private Transform _goScrollRefresh;

    private Transform _loadEndPos;

    private Transform _loadPos;

    private UIButton _btnAllDelete;

    private UIButton _btnAllGet;

    private UIButton _btnAllRead;

    private UILabel _lblNoMail;

    private UIScrollView _scroll;

    private UITable _tbAll;

    private UIItemGrid _gridMail;

    private UISprite _tempMail;

    private Transform _load;

    private UILabel _lblTitleLeft;

    private UIButton _btnEdit;

    private UIButton _btnBack;

    /// <summary>
    /// Set in both Awake and OnOpen and cleared in OnDestroy, so it is null whenever the form is
    /// not alive.
    /// </summary>
    public static MailForm Instance { get; private set; }

    /// <summary>
    /// Row buffers reused on every refresh. Each Refresh method clears the buffer it uses before
    /// filling it. _coinDatas is shared by detect resources, fight resources and normal-mail coins,
    /// so only the currently shown panel's rows are in it.
    /// </summary>
    private List<UIItemData> _coinDatas = new List<UIItemData>();
    private List<UIItemData> _itemDatas = new List<UIItemData>();
    private List<UIItemData> _dtTeamDatas = new List<UIItemData>();
    private List<UIItemData> _dtMonsterDatas = new List<UIItemData>();
    private List<UIItemData> _activityDatas = new List<UIItemData>();
    /// <summary>
    /// One entry per mail table type, built by InitTableList. Its MailState value is true while the
    /// table holds unread mail, and it drives the tab sorting in SelectShowMailType.
    /// </summary>
    private Dictionary<PkgCS.CSMailTable, UIMailTableData> _allMailTableDatas = new Dictionary<PkgCS.CSMailTable, UIMailTableData>();
    /// <summary>
    /// All mails shown in the list for the current tab. AppendMails adds pages to it, and the
    /// delete paths remove rows from it.
    /// </summary>
    private List<UIItemData> _mailDataProvider = new List<UIItemData>();
    /// <summary>
    /// _mSelectMail is the protocol record behind the detail pane. _mSelectSlot is the list row
    /// that shows that mail, and it is marked dirty after operations change the mail's status.
    /// </summary>
    private PkgCS.COMDT_MAIL_CONTENT _mSelectMail;
    private UIItemSlot _mSelectSlot;

    /// <summary>
    /// SMT_Num marks that no tab has been chosen yet. The field is static, so the last chosen tab
    /// survives closing the form, and SelectShowMailType reselects it on the next open.
    /// </summary>
    public static PkgCS.CSMailTable CurrentSelectTable = PkgCS.CSMailTable.SMT_Num;

    /// <summary>
    /// Widget scripts for the two sides of a player fight. The left one gets the attacker's record
    /// and the right one the defender's (see RefreshFightMailContent).
    /// </summary>
    private MailFightPlayerInfo _leftMemberInfo;
    private MailFightPlayerInfo _rightMenberInfo;
    /// <summary>
    /// Pull-to-load helper on the list container. Its OnContentRefresh asks the server for the next
    /// page, and AppendMails decides whether further pulls are allowed.
    /// </summary>
    private UIScrollRefresh _scrollRefresh;

    /// <summary>
    /// Widget lookup must run first because every line below reads the accessors. Each grid is then
    /// given a template object that it uses to make rows, and each template gets the slot script it
    /// needs.
    /// </summary>
    private void Awake()
    {
        DoRegisterItem();
        MailForm.Instance = this;

        gridMail.m_template = tempMail.gameObject;
        gridMail._OnSelect = OnSelectMail;
        // Coin rows show a small equipment icon at scale 0.3 inside the reward slot. The same
        // setup is repeated for the fight-resource template below.
        var coinSlot = tempCoin.GetComponent<UIRewardSlot>();
        coinSlot.ItemIcon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(coinSlot.gameObject, Vector3.zero, 0.3f, true, false, false);
        gridCoin.m_template = tempCoin.gameObject;

        var fightCoinSlot = tempFightCoin.GetComponent<UIRewardSlot>();
        fightCoinSlot.ItemIcon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(fightCoinSlot.gameObject, Vector3.zero, 0.3f, true, false, false);
        gridFightCoin.m_template = tempFightCoin.gameObject;

        // The item grid gets a newly created equipment slot at full scale as its template, not a
        // prefab child, because normal-mail items show as full item icons.
        UIEquipmentSlot itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(gridItem.gameObject, Vector3.zero, 1f, false, true, true);
        gridItem.m_template = itemSlot.gameObject;

        // n_MailFightPlayerInfo shows the attacker and ignore_MailFightPlayerInfo the defender.
        _leftMemberInfo = Util.Add<MailFightPlayerInfo>(n_MailFightPlayerInfo);
        _rightMenberInfo = Util.Add<MailFightPlayerInfo>(ignore_MailFightPlayerInfo);

        var teamResSlot = Util.Add<SLGBtResSlot>(slot_SLGBtResSlot);
        gridDTRes.m_template = slot_SLGBtResSlot.gameObject;

        var teamSlot = Util.Add<SLGDetectTeamSlot>(slot_SLGDetectTeamSlot);
        tbDTDefTeam.m_template = slot_SLGDetectTeamSlot.gameObject;

        // This template is a UISprite, not a Transform, so its GameObject is passed to attach the
        // slot script.
        var monsterSlot = Util.Add<SLGMonsterArmySlot>(slot_SLGMonsterArmySlot.gameObject);
        gridMonsterTeam.m_template = slot_SLGMonsterArmySlot.gameObject;

        var tableSlot = Util.Add<MailTableSlot>(slot_MailTableSlot);
        gridTable.m_template = slot_MailTableSlot.gameObject;
        // Clicking a tab goes to OnMailTableSelected, and clicking a mail row goes to OnSelectMail
        // (set above).
        gridTable._OnSelect = OnMailTableSelected;

        _scrollRefresh = Util.Add<UIScrollRefresh>(goScrollRefresh);
        _scrollRefresh.OnContentRefresh = RequstMoreMails;
    }

    /// <summary>
    /// Handles a row selection in the mail grid. The slot is stored before its data is checked, so
    /// _mSelectSlot can change even when the row has no mail data. The pane is redrawn only when
    /// the row carries a non-null mail record.
    /// </summary>
    private void OnSelectMail(UIItemSlot slot)
    {
        if (slot == null) return;
        _mSelectSlot = slot;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        var mailData = slot.GetItemData<UIMailData>();
        if (mailData == null) return;
        _mSelectMail = mailData.MailInfo;
        if (_mSelectMail != null)
        {
            ShowMailInfo();
        }
    }

    /// <summary>
    /// Redraws the detail pane for _mSelectMail. All panel containers are hidden first so that no
    /// panel from the last mail stays visible, and then the one matching bType is shown and filled.
    /// Any bType not matched below, including plain notices, falls to the normal-mail panel.
    /// </summary>
    private void ShowMailInfo()
    {
        if (_mSelectMail == null)
            return;

        tbNormal.gameObject.SetActive(false);
        tbFightResult.gameObject.SetActive(false);
        tbDetect.gameObject.SetActive(false);
        tbMonsterDetect.gameObject.SetActive(false);
        tbMonsterFightResult.gameObject.SetActive(false);
        tbGangInvite.gameObject.SetActive(false);
        goDetectFail.gameObject.SetActive(false);
        goMailInfo.gameObject.SetActive(true);
        // Scrolls the pane's scroll view (the parent of tbNormal) back to the top, so a newly
        // opened mail does not keep the scroll position of the last one.
        tbNormal.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, updateScrollbars: false);
        // For player fights the right title comes from RefreshFightMailContent, which builds it
        // from the fight type and result instead of the mail theme.
        if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_FIGHT)
        {
            tbFightResult.gameObject.SetActive(true);
            RefreshFightMailContent();
            // repositionNow asks the table to lay out its children again on its next update, after
            // the content and its sizes have changed.
            tbFightResult.repositionNow = true;
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_DETECT)
        {
            string theme = StringUtility.UTF8BytesToString(_mSelectMail.szTheme);
            lblTitleRight.text = theme;
            // A detect sub-type of 1 is a successful report with full details. Every other value
            // goes to the failure panel, whose text RefreshDetectFailMailContent picks for values
            // 2 to 4.
            switch (_mSelectMail.stDetail.stDetect.bType)
            {
                case 1:
                    tbDetect.gameObject.SetActive(true);
                    RefreshDetectMailContent();
                    tbDetect.repositionNow = true;
                    break;
                default:
                    goDetectFail.gameObject.SetActive(true);
                    RefreshDetectFailMailContent();
                    break;
            }
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_MONDETECT)
        {
            string theme = StringUtility.UTF8BytesToString(_mSelectMail.szTheme);
            lblTitleRight.text = theme;
            tbMonsterDetect.gameObject.SetActive(true);
            RefreshDetectMonsterMailContent();
            tbMonsterDetect.repositionNow = true;
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_MONFIGHT)
        {
            string theme = StringUtility.UTF8BytesToString(_mSelectMail.szTheme);
            lblTitleRight.text = theme;
            tbMonsterFightResult.gameObject.SetActive(true);
            RefreshFightWithMonsterMailContent();
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_MON_ATTACK)
        {
            string theme = StringUtility.UTF8BytesToString(_mSelectMail.szTheme);
            lblTitleRight.text = theme;
            tbMonsterFightResult.gameObject.SetActive(true);
            RefreshMonsterAttackMailContent();
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_GANG_INVITE)
        {
            // Gang invites use a fixed title string instead of the mail theme.
            lblTitleRight.text = "联盟邀请函";
            tbGangInvite.gameObject.SetActive(true);
            RefreshGangInviteMailContent();
        }
        else
        {
            string theme = StringUtility.UTF8BytesToString(_mSelectMail.szTheme);
            lblTitleRight.text = theme;
            tbNormal.gameObject.SetActive(true);
            RefreshNormalMailContent();
            tbNormal.repositionNow = true;
        }
    }

    /// <summary>
    /// Fills the detect-failure panel. The name shown is the brief's player name, with the gang
    /// name in brackets before it when there is one. For a sub-type outside 2 to 4, no case matches
    /// and lblDetectFail keeps whatever text it had.
    /// </summary>
    private void RefreshDetectFailMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        string failType = null;
        var baseInfo = _mSelectMail.stDetail.stDetect.stReport.stBrief;
        var gangName = StringUtility.UTF8BytesToString(baseInfo.szGangName);
        // Example: gang "G" and name "N" give "(G)N". An empty gang name gives just "N".
        var nickName = (string.IsNullOrEmpty(gangName) ? "" : ("(" + gangName + ")")) + StringUtility.UTF8BytesToString(baseInfo.szName);
        switch (_mSelectMail.stDetail.stDetect.bType)
        {
            case 2://指挥中心
                failType = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你侦查{0}(X:{1},Y:{2})的城市，但是由于对方使用了XXX，侦查失败");
                // The localized template has three placeholders, filled with the bracketed name
                // and the X and Y position bytes of the target.
                lblDetectFail.text = string.Format(failType, nickName, baseInfo.stPos.bPosX, baseInfo.stPos.bPosY);
                break;
            case 3://英雄或兵
                failType = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你的城市被{0}侦查。");
                lblDetectFail.text = string.Format(failType, nickName);
                break;
            case 4://英雄或兵但有屏蔽
                failType = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你的城市被{0}侦查。但是由于你使用了XXX，敌人侦查失败");
                lblDetectFail.text = string.Format(failType, nickName);
                break;
        }
        // dwSendTime is turned into a DateTime by HeartBeat and shown to the second. The other
        // panels use the same format for their time labels.
        var sendTime = HeartBeat.Instance.TurnToDateTime(_mSelectMail.dwSendTime);
        lblDetectFailTime.text = sendTime.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Fills the monster-detect panel from the monster's config entry, looked up by wMonCfgId. The
    /// army groups are merged into rows by army id and level, and the loot strip is rebuilt from
    /// the config's award list.
    /// </summary>
    private void RefreshDetectMonsterMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        btnFun.gameObject.SetActive(false);
        goReceived.gameObject.SetActive(false);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        ushort monsterId = _mSelectMail.stDetail.stDetectMonster.wMonCfgId;
        SlgMonsterConfig monsterConfig = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(monsterId);
        _monsterSprIcon.spriteName = monsterConfig.DisplayHead;
        lblDTMonsterName.text = monsterConfig.MonsterName;
        _lblDTMonsterLevel.text = "Lv " + monsterConfig.MonsterLevel;
        lblDTMonsterPos.text = string.Format("X:{0} Y:{1}", _mSelectMail.stDetail.stDetectMonster.stPos.bPosX, _mSelectMail.stDetail.stDetectMonster.stPos.bPosY);

        // defTeamNum counts the config's army groups that pass the filter, not the merged rows.
        // totalArmyNum adds up their soldier counts.
        int defTeamNum = 0;
        UInt32 totalArmyNum = 0;

        lblTitleRight.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("怪物侦查报告");
        Dictionary<string, ArmysLeadByMonster> armysLeadByMonsters = new Dictionary<string, ArmysLeadByMonster>();
        string key = null;
        ArmysLeadByMonster armysLeadByMonster = null;
        for (int i = 0; i < monsterConfig.ArmyGroups.Length; i++)
        {
            RESINFO.ArmyGroup armyGroup = monsterConfig.ArmyGroups[i];
            // Groups that are null or have an id of zero or less are skipped completely, so they
            // add to neither count nor to any row.
            if (armyGroup == null || armyGroup.bID <= 0) continue;
            // The key joins id and level, so groups with the same army at different levels stay
            // separate. Example: groups (id 3, lv 2, 100), (3, 2, 50) and (5, 1, 20) make rows
            // "3_2" with ArmyNum 150 and two heads, and "5_1" with 20. defTeamNum is 3 and
            // totalArmyNum is 170.
            key = armyGroup.bID + "_" + armyGroup.bLevel;
            //首先判断之前是否有相同ID相同等级的兵团，有的话就合并
            if (armysLeadByMonsters.ContainsKey(key))
            {
                armysLeadByMonster = armysLeadByMonsters[key];
            }
            else
            {
                armysLeadByMonster = new ArmysLeadByMonster();
                armysLeadByMonster.ArmyId = armyGroup.bID;
                armysLeadByMonster.ArmyLevel = armyGroup.bLevel;
                armysLeadByMonster.InitArmyBaseInfo();
                armysLeadByMonsters.Add(key, armysLeadByMonster);
            }
            armysLeadByMonster.ArmyNum += armyGroup.dwSoldierNum;
            // Each group adds one head icon to its row, with level and star at 0 and quality at 1.
            // A merged row therefore shows one head per source group.
            var monsterHeadInfo = new MonsterHeadInfo();
            monsterHeadInfo.MonsterLevel = 0;
            monsterHeadInfo.HeadSpriteName = StringUtility.UTF8BytesToString(armyGroup.szHeadIcon);
            monsterHeadInfo.MonsterStarLevel = 0;
            monsterHeadInfo.MonsterQuaility = 1;
            armysLeadByMonster.LeadMonsters.Add(monsterHeadInfo);

            defTeamNum++;
            totalArmyNum += armyGroup.dwSoldierNum;
        }

        // Rows go into the grid in the order the dictionary gives back its values.
        _dtMonsterDatas.Clear();
        foreach (ArmysLeadByMonster item in armysLeadByMonsters.Values)
        {
            _dtMonsterDatas.Add(item);
        }

        gridMonsterTeam.DataProvider = _dtMonsterDatas;
        lblDTMonsterDefNum.text = defTeamNum.ToString();
        lblDTMonsterTotalArmyNum.text = totalArmyNum.ToString();
        lbl_loot_expValue.text = string.Format("[00FF00]战队经验+{0}[-]", monsterConfig.GainExp);
       
        //目标掉落
        UIEquipmentSlot[] rewardItemSlots = loot_drag_panel.gameObject.GetComponentsInChildren<UIEquipmentSlot>();
        // Loot slots from the monster last shown are destroyed before new ones are made. Unity
        // destroys objects at the end of the frame, so the old slots are still present, but the
        // new ones are created separately and are not affected.
        foreach (UIEquipmentSlot itemSlot in rewardItemSlots)
        {
            GameObject.Destroy(itemSlot.gameObject);
        }

        Dictionary<ushort, RESINFO.AwardDesc> lootItem = new Dictionary<ushort, RESINFO.AwardDesc>();

        // Removes duplicate awards by item id. The first entry for an id wins, and id 0 is
        // skipped. Example: awards (7, x2), (7, x5), (0, x1) give a single entry for item 7
        // showing x2.
        foreach (RESINFO.AwardDesc desc in monsterConfig.AwardGroups)
        {
            if (!lootItem.ContainsKey(desc.wId) && desc.wId != 0)
            {
                lootItem.Add(desc.wId, desc);
            }
        }

        List<KeyValuePair<ushort, RESINFO.AwardDesc>> awardItemList = lootItem.ToList();
        for (int i = 0; i < awardItemList.Count; i++)
        {
            ushort itemID = awardItemList[i].Value.wId;
            ItemCell item = new ItemCell(itemID, 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
            // Slots are laid out in a row 85 units apart, starting at x = -90, so the third award
            // (i = 2) sits at x = 80. The name is set to the index so that the slots are in
            // creation order in the hierarchy.
            UIEquipmentSlot itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(loot_drag_panel.gameObject, new Vector3(-90 + i * 85, -0.3f, 0), 0.77f, true, true, true);
            itemSlot.name = i.ToString();
            itemSlot.SetInfo(item);

            // The count label is a clone of lbl_expValue from the fight-result panel, placed 63
            // units below the icon, with its text replaced by "x" and the count.
            GameObject reward = NGUITools.AddChild(itemSlot.gameObject, lbl_expValue.gameObject);
            reward.GetComponent<UILabel>().text = "x" + awardItemList[i].Value.wNum;
            reward.transform.localPosition = new Vector3(0, -63, 0);

            // UIDragScrollView lets a drag that starts on an icon scroll the loot panel. Without
            // it, icons would block scrolling.
            Util.Add<UIDragScrollView>(itemSlot.gameObject);
            itemSlot.gameObject.GetComponent<UIDragScrollView>().scrollView = loot_drag_panel;
        }   
    }

    /// <summary>
    /// Fills the fight panel for a player attacking a monster. The attacker's loss and recovered
    /// troops appear on the player side, and the monster's recovery labels are hidden. A bResult of
    /// 1 shows the win branch with experience and item drops, and any other value shows the defeat
    /// message.
    /// </summary>
    private void RefreshFightWithMonsterMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        btnFun.gameObject.SetActive(true);
        _lblBtnFun.text = "战斗详情";
        goReceived.gameObject.SetActive(false);
        _lblMonsterFightPos.text = string.Format("战争发生在(X:{0} Y:{1})", _mSelectMail.stDetail.stMonFight.stPos.bPosX, _mSelectMail.stDetail.stMonFight.stPos.bPosY);
        var sendTime = HeartBeat.Instance.TurnToDateTime(_mSelectMail.dwSendTime);
        _lblMonsterFightTime.text = sendTime.ToString("yyyy-MM-dd HH:mm:ss");

        _lblMyValue.text = "-" + _mSelectMail.stDetail.stMonFight.stAttLAA.dwArmyAmount;
        NGUITools.SetActive(_lblRecover.gameObject, true);
        NGUITools.SetActive(_lblRecoverValue.gameObject, true);
        NGUITools.SetActive(lblMonsterRecover.gameObject, false);
        NGUITools.SetActive(lblMonsterRecoverValue.gameObject, false);
        // Recovery = floor(lost x (1 - ratio / 10000)), where the ratio comes from global config
        // in ten-thousandths. Example: 1000 lost with a ratio of 3000 gives floor(1000 x 0.7) =
        // 700, shown as "+700". Invariant culture keeps the digits free of locale formatting.
        _lblRecoverValue.text = "+" + Mathf.FloorToInt((_mSelectMail.stDetail.stMonFight.stAttLAA.dwArmyAmount *
           (1 - ResDataSingleton<GlobalDataManager>.Instance().ResData.wAttackMonsterArmyRatio / 10000.0f))).ToString(System.Globalization.CultureInfo.InvariantCulture);
        _lblMyName.text = StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stMonFight.stAttLAA.szName);
        _lblMyPos.text = string.Format("X:{0} Y:{1}", _mSelectMail.stDetail.stMonFight.stAttLAA.stPos.bPosX, _mSelectMail.stDetail.stMonFight.stAttLAA.stPos.bPosY);
        _lblMonsterName.text = StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stMonFight.stDefLAA.szName);
        _lblMonsterPos.text = string.Format("X:{0} Y{1}", _mSelectMail.stDetail.stMonFight.stDefLAA.stPos.bPosX, _mSelectMail.stDetail.stMonFight.stDefLAA.stPos.bPosY);
        _sprMonsterIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(_mSelectMail.stDetail.stMonFight.wMonCfgId).DisplayHead;
        _lblMonsterValue.text = "-" + _mSelectMail.stDetail.stMonFight.stDefLAA.dwArmyAmount;
        // Only one of the win and lose containers is active. The text below fills only the one
        // being shown.
        _win.gameObject.SetActive(_mSelectMail.stDetail.stMonFight.bResult == 1);
        _lose.gameObject.SetActive(_mSelectMail.stDetail.stMonFight.bResult != 1);

        if (_mSelectMail.stDetail.stMonFight.bResult != 1)
	    {
            _lbl_losedDesc1.text = string.Format("很不幸! 您被{0} Lv.{1}击败了! 请提升实力后再来挑战!", StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stMonFight.stDefLAA.szName), ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(_mSelectMail.stDetail.stMonFight.wMonCfgId).MonsterLevel) + "\n怪物的战力已迅速得到恢复!";
	    }
	    else
	    {
            lbl_expValue.text = string.Format("[00FF00]战队经验+{0}[-]", ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(_mSelectMail.stDetail.stMonFight.wMonCfgId).GainExp);
            // Old reward icons are cleared before the mail's drops are laid out. Each icon gets a
            // cloned count label and drag support in the same way as the monster-detect loot
            // strip.
            UIEquipmentSlot[] rewardItemSlots = drag_panel.gameObject.GetComponentsInChildren<UIEquipmentSlot>();
            foreach (UIEquipmentSlot itemSlot in rewardItemSlots)
            {
                GameObject.Destroy(itemSlot.gameObject);
            }

            for (int i = 0; i < _mSelectMail.stDetail.stMonFight.bItemCnt; i++)
            {
                // The item id is cast from a 32-bit field to ushort, so only its low 16 bits reach
                // ItemCell. Item counts come from wNum in the same array entry.
                ushort itemID = (ushort)_mSelectMail.stDetail.stMonFight.astItemData[i].dwId;
                ItemCell item = new ItemCell(itemID, 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
                UIEquipmentSlot itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(drag_panel.gameObject, new Vector3(-90 + i * 85, -0.3f, 0), 0.77f, true, true, true);
                itemSlot.name = i.ToString();
                itemSlot.SetInfo(item);

                GameObject reward = NGUITools.AddChild(itemSlot.gameObject, lbl_expValue.gameObject);
                reward.GetComponent<UILabel>().text = "x" + _mSelectMail.stDetail.stMonFight.astItemData[i].wNum;
                reward.transform.localPosition = new Vector3(0, -63, 0);

                Util.Add<UIDragScrollView>(itemSlot.gameObject);
                itemSlot.gameObject.GetComponent<UIDragScrollView>().scrollView = drag_panel;
            }  
	    }
    }

    /// <summary>
    /// Fills the same monster-fight panel for a monster wave attacking the player. The attacker's
    /// head comes from the wave's resource data, and the defender's recovery labels are shown
    /// instead of the attacker's. The lose container is always shown here, whatever the result.
    /// </summary>
    private void RefreshMonsterAttackMailContent()
    {
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        btnFun.gameObject.SetActive(true);
        _lblBtnFun.text = "战斗详情";
        goReceived.gameObject.SetActive(false);
        _lblMonsterFightPos.text = string.Format("战争发生在(X:{0} Y:{1})", _mSelectMail.stDetail.stMonAttack.stPos.bPosX, _mSelectMail.stDetail.stMonAttack.stPos.bPosY);
        var sendTime = HeartBeat.Instance.TurnToDateTime(_mSelectMail.dwSendTime);
        _lblMonsterFightTime.text = sendTime.ToString("yyyy-MM-dd HH:mm:ss");

        _lblMyValue.text = "-" + _mSelectMail.stDetail.stMonAttack.stAttLAA.dwArmyAmount;
        NGUITools.SetActive(_lblRecover.gameObject, false);
        NGUITools.SetActive(_lblRecoverValue.gameObject, false);

        NGUITools.SetActive(lblMonsterRecover.gameObject, true);
        NGUITools.SetActive(lblMonsterRecoverValue.gameObject, true);

        _sprMyIcon.spriteName = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(_mSelectMail.stDetail.stMonAttack.bWave).DarkKnightHead;
        _lblMyName.text = StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stMonAttack.stAttLAA.szName);
        _lblMyPos.text = string.Format("X:{0} Y:{1}", _mSelectMail.stDetail.stMonAttack.stAttLAA.stPos.bPosX, _mSelectMail.stDetail.stMonAttack.stAttLAA.stPos.bPosY);
        _lblMonsterName.text = StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stMonAttack.stDefLAA.szName);
        _lblMonsterPos.text = string.Format("X:{0} Y{1}", _mSelectMail.stDetail.stMonAttack.stDefLAA.stPos.bPosX, _mSelectMail.stDetail.stMonAttack.stDefLAA.stPos.bPosY);
        _lblMonsterValue.text = "-" + _mSelectMail.stDetail.stMonAttack.stDefLAA.dwArmyAmount;
        _win.gameObject.SetActive(false);
        _lose.gameObject.SetActive(true);

        _lbl_static1.gameObject.SetActive(false);
        // Recovery = ceil(defender loss x (1 - BattleDamageRatio / 10000)). This rounds up, unlike
        // the floor used for monster fights. Example: 999 lost with a ratio of 5000 gives
        // ceil(499.5) = 500, which goes into both the label and the message.
        var recoverValue = Mathf.CeilToInt(_mSelectMail.stDetail.stMonAttack.stDefLAA.dwArmyAmount *
            (1 - ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(_mSelectMail.stDetail.stMonAttack.bWave).BattleDamageRatio / 10000.0f));
        lblMonsterRecoverValue.text = "+" + recoverValue;
        string des = string.Format("王国给予领主支援,获得士兵{0}", recoverValue);
        // The extra note is added only for a failed defense that was not punished and whose
        // sub-type is not 3. It requires bPunish 0 and the next check requires bPunish 1, so at
        // most one of the two extra lines is added.
        if (_mSelectMail.stDetail.stMonAttack.bResult != 1 && _mSelectMail.stDetail.stMonAttack.bPunish == 0 && _mSelectMail.stDetail.stMonAttack.bType != 3)
        {
            des += "\n守城失败2次后黑暗军团将不再攻击你";
        }

        if (_mSelectMail.stDetail.stMonAttack.bPunish == 1)
        {
            des += "\n由于你未参与本次活动, 所以不会获得活动积分";
        }
        _lbl_losedDesc1.text = des;
    }

    /// <summary>
    /// Fills the player-detect report: the target's position, level and name, a resource table, and
    /// the defending teams with their troops. The helper count shows teams whose player name
    /// differs from the target's, and the defender count shows the target's own teams.
    /// </summary>
    private void RefreshDetectMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        btnFun.gameObject.SetActive(false);
        goReceived.gameObject.SetActive(false);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        int vip = 0;
        RefreshDetectVip(vip);
        var baseInfo = _mSelectMail.stDetail.stDetect.stReport.stDetail;
        lblDTPos.text = string.Format("X:{0} Y:{1}", baseInfo.stPos.bPosX, baseInfo.stPos.bPosY);
        lblDTLevel.text = "LV  " + baseInfo.bLevel;
        var gangName = StringUtility.UTF8BytesToString(baseInfo.szGangName);
        var nickName = StringUtility.UTF8BytesToString(baseInfo.szName);
        lblDTName.text = (string.IsNullOrEmpty(gangName) ? "" : ("(" + gangName + ")")) + nickName;
        // The resource block is hidden when the report lists no resources. Otherwise rows follow
        // the order of Const.OreItemType, not the order in the mail.
        if (baseInfo.bResCnt == 0)
        {
            goDTRes.gameObject.SetActive(false);
        }
        else
        {
            goDTRes.gameObject.SetActive(true);
            _coinDatas.Clear();
            foreach (PkgCS.ITEM_TYPE item in Const.OreItemType)
            {
                // Resource types the local player has not unlocked are skipped, even when the
                // report contains them. A report whose types are all locked shows an empty block.
                bool unLock = ResDataSingleton<OreMgr>.Instance().GetResouceUnLock(item, false);
                if (!unLock) continue;
                bool haveType = false;
                for (int j = 0; j < baseInfo.bResCnt; j++)
                {
                    PkgCS.ITEM_TYPE type = (PkgCS.ITEM_TYPE)baseInfo.astDetectResInfo[j].bResType;
                    // Entries typed NONE are ignored. A type listed twice in the report makes two
                    // rows, because the inner loop does not stop at the first match.
                    if (type == PkgCS.ITEM_TYPE.ITEM_TYPE_NONE) continue;
                    if (item != type) continue;
                    haveType = true;
                    UIBtResData uiCoinData = new UIBtResData();
                    uiCoinData.ItemType = item;
                    uiCoinData.HaveNum = baseInfo.astDetectResInfo[j].dwOwnRes;
                    uiCoinData.NotGetNum = baseInfo.astDetectResInfo[j].dwNotGetRes;
                    _coinDatas.Add(uiCoinData);
                }
            }
            gridDTRes.DataProvider = _coinDatas;

            // The background grows with the rows: 20 + cellHeight x rows. Example: a cell height
            // of 40 with 3 rows gives 140, and no rows gives 20.
            sprDTResBg.height = 20 + (int)gridDTRes.cellHeight * _coinDatas.Count;
        }

        _dtTeamDatas.Clear();
        int atkPlayerTeamNum = 0;
        int defPlayerTeamNum = 0;
        int defLeftArmyNum = 0;
        // One team entry is made for each name in the report, in report order, so that troop
        // records can find their owner by index.
        for (int i = 0; i < baseInfo.stTroopsInfo.bNameCnt; i++)
        {
            SLGDetectTeamData dTeamData = new SLGDetectTeamData();
            dTeamData.TowerDatas = new List<TowerArmyData>();
            dTeamData.ArmyNum = 0;
            dTeamData.PlayerName = StringUtility.UTF8BytesToString(baseInfo.stTroopsInfo.astNameInfo[i].szName);
            dTeamData.GangShortName = StringUtility.UTF8BytesToString(baseInfo.stTroopsInfo.astNameInfo[i].szGangName);
            _dtTeamDatas.Add(dTeamData);
        }

        for (int i = 0; i < baseInfo.stTroopsInfo.bTroopsCnt; i++)
        {
            PkgCS.DETECT_TROOPS_INFO troops = baseInfo.stTroopsInfo.astTroopsInfo[i];
            // Troops whose name index is past the end of the team list are skipped, so bad indices
            // add nothing to the counts or the army totals.
            if (_dtTeamDatas.Count <= troops.bNameIdx) continue;
            SLGDetectTeamData teamData = _dtTeamDatas[troops.bNameIdx] as SLGDetectTeamData;
            if (teamData == null) continue;
            // A team is the target's own when its player name equals the target's nickname.
            // Example: names "N" and "H" with troops at index 0, 0 and 1 give 2 defender teams and
            // 1 helper team, while defLeftArmyNum adds up all three troop counts.
            if (teamData.PlayerName.Equals(nickName))
            {
                defPlayerTeamNum++;
            }
            else
            {
                atkPlayerTeamNum++;
            }
            TowerArmyData towerData = new TowerArmyData();
            towerData.CopyFrom(troops);
            teamData.ArmyNum += towerData.ArmyNum;
            defLeftArmyNum += towerData.ArmyNum;
            teamData.TowerDatas.Add(towerData);
        }

        foreach (UIItemData item in _dtTeamDatas)
        {
            SLGDetectTeamData teamData = item as SLGDetectTeamData;
            if (teamData == null) continue;
			// Each team's troops are sorted by the army data manager's hit-order comparison. A
			// pair that includes null compares as equal, so nulls do not make the sort fail.
			teamData.TowerDatas.Sort(
				delegate(TowerArmyData data1, TowerArmyData data2){
				if (data1 != null && data2 != null)
				{
					return ResDataSingleton<ArmyDataMgr>.Instance().CompareArmyHitOrder(data1.ArmyId, data1.ArmyLevel, data2.ArmyId, data2.ArmyLevel);
				}
				return 0;
			});
        }

        tbDTDefTeam.DataProvider = _dtTeamDatas;

        lblDTDefNum.text = defPlayerTeamNum.ToString();
        lblDTHelpNum.text = atkPlayerTeamNum.ToString();
        lblDTTotalArmyNum.text = defLeftArmyNum.ToString();
    }

    /// <summary>
    /// Shows a VIP level as one or two digit sprites, each named by a fixed prefix plus the digit.
    /// Example: 7 shows one sprite for 7 and hides the second. 12 shows sprites for 1 and 2. Zero
    /// or negative hides the badge.
    /// </summary>
    private void RefreshDetectVip(int vip)
    {
        if (vip <= 0)
            sprVip.gameObject.SetActive(false);
        else
        {
            sprVip.gameObject.SetActive(true);
            // Only two digit slots exist. For 105 the first sprite name gets 10 (105 / 10) and the
            // second gets 5.
            if (vip > 9)
            {
                sprVip1.spriteName = "interface_134_" + vip / 10;
                sprVip2.gameObject.SetActive(true);
                sprVip2.spriteName = "interface_134_" + vip % 10;
            }
            else
            {
                sprVip2.gameObject.SetActive(false);
                sprVip1.spriteName = "interface_134_" + vip;
            }
            gridVip.repositionNow = true;
        }
    }

    /// <summary>
    /// Fills the player-fight report: place and time, a resource row for every unlocked ore type,
    /// the two side panels, and a title made from the fight type and result.
    /// </summary>
    private void RefreshFightMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        btnFun.gameObject.SetActive(true);
        goReceived.gameObject.SetActive(false);
        var fightInfo = _mSelectMail.stDetail.stFight;
        lblFightPos.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战争发生在 ( X:{0} Y:{1})"), fightInfo.stPos.bPosX, fightInfo.stPos.bPosY);
        var sendTime = HeartBeat.Instance.TurnToDateTime(_mSelectMail.dwSendTime);
        lblFightTime.text = sendTime.ToString("yyyy-MM-dd HH:mm:ss");
        _coinDatas.Clear();
        // Fight types 1 and 2 mark resources as gains with a green "x " prefix, and all other
        // types as losses with a red "- " prefix. The prefix goes into each row's Symbol.
        string add = fightInfo.bType == 1 || fightInfo.bType == 2 ? "[9FD951]x " : "[FF4E4E]- ";

        foreach (PkgCS.ITEM_TYPE item in Const.OreItemType)
        {
            bool unLock = ResDataSingleton<OreMgr>.Instance().GetResouceUnLock(item, false);
            if (!unLock) continue;
            bool containKey = false;
            BaseItemData baseItemData = null;
            // The first matching entry in the mail wins. Unlocked types the mail does not mention
            // still get a row with an amount of 0, so the row count depends only on what is
            // unlocked.
            for (int j = 0; j < fightInfo.bResCnt; j++)
            {
                if (fightInfo.astResData[j].bResType == (byte)item)
                {
                    containKey = true;
                    baseItemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(item, 0, fightInfo.astResData[j].dwResNum);
                    break;
                }
            }
            if (!containKey)
            {
                baseItemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(item, 0, 0);
            }
            baseItemData.Symbol = add;
            _coinDatas.Add(baseItemData);
        }

        gridFightCoin.DataProvider = _coinDatas;

        // CofyFrom copies the attacker record into the left panel and the defender record into the
        // right. IsAtkTeam tells each panel which side it shows.
        PlayerFightReport leftMemberInfo = new PlayerFightReport();
        leftMemberInfo.CofyFrom(fightInfo.stAttLAA);
        leftMemberInfo.IsAtkTeam = true;
        _leftMemberInfo.SetData(leftMemberInfo);

        PlayerFightReport rightMenberInfo = new PlayerFightReport();
        rightMenberInfo.CofyFrom(fightInfo.stDefLAA);
        rightMenberInfo.IsAtkTeam = false;
        _rightMenberInfo.SetData(rightMenberInfo);

        // A bResult of 1 picks the success text for each fight type. Types outside the four listed
        // leave the title empty.
        switch ((PkgCS.FIGHT_TYPE)fightInfo.bType)
        {
            case PkgCS.FIGHT_TYPE.FIGHT_ATT:
                lblTitleRight.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(fightInfo.bResult == 1 ? "进攻胜利" : "进攻失败");
                break;
            case PkgCS.FIGHT_TYPE.FIGHT_DEF:
                lblTitleRight.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(fightInfo.bResult == 1 ? "防守成功" : "防守失败");
                break;
            case PkgCS.FIGHT_TYPE.FIGHT_GATHER:
                lblTitleRight.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(fightInfo.bResult == 1 ? "集结进攻胜利" : "集结进攻失败");
                break;
            case PkgCS.FIGHT_TYPE.FIGHT_HELP:
                lblTitleRight.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(fightInfo.bResult == 1 ? "援助守城成功" : "援助守城失败");
                break;
            default:
                lblTitleRight.text = "";
                break;
        }
        lblBtnFun.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战斗详情");
    }

    /// <summary>
    /// Fills the normal-mail panel. Body text comes from the first detail block present, checked in
    /// the order system notice, personal, league. A non-empty attachment brief replaces that body.
    /// Attachment items are split between the coin grid and the item grid.
    /// </summary>
    private void RefreshNormalMailContent()
    {
        btnDelete.gameObject.SetActive(true);
        lblContent.gameObject.SetActive(true);
        btnIgnoreInviteGang.gameObject.SetActive(false);
        btnConfirmInviteGang.gameObject.SetActive(false);
        _coinDatas.Clear();
        _itemDatas.Clear();

        //这里面有一个配置文件的多语言
        if (_mSelectMail.stDetail.stSysNotice != null)
        {
            // The content bytes are decoded and then passed through the language table as a key,
            // so the server can send either a key or literal text.
            lblContent.text = ResDataSingleton<MultiLangDataManager>.Instance()
                .GetLangString(StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stSysNotice.szContent));
        }
        else if (_mSelectMail.stDetail.stPersonnal != null)
        {
            lblContent.text = ResDataSingleton<MultiLangDataManager>.Instance()
                .GetLangString(StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stPersonnal.szContent));
        }
        else if (_mSelectMail.stDetail.stLeague != null)
        {
            lblContent.text = ResDataSingleton<MultiLangDataManager>.Instance()
                .GetLangString(StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stLeague.szContent));
        }
        else lblContent.gameObject.SetActive(false);

        // Without an attachment, the extra-info label, the claim button and the received marker
        // are all hidden.
        if (_mSelectMail.stDetail.stAttachment == null)
        {
            lblEx.gameObject.SetActive(false);
            btnFun.gameObject.SetActive(false);
            goReceived.gameObject.SetActive(false);
        }
        else
        {
			// A non-empty brief turns the content label back on even when no detail block had
			// text, and its text replaces the body set above.
			string tempContent = ResDataSingleton<MultiLangDataManager>.Instance()
				.GetLangString(StringUtility.UTF8BytesToString(_mSelectMail.stDetail.stAttachment.szBrief));
			if (!string.IsNullOrEmpty(tempContent))
			{
				lblContent.gameObject.SetActive(true);
				lblContent.text = tempContent;
			}
            byte itemCnt = 0;
            PkgCS.AwardItem[] itemArray = null;

            // Display-only items (bShowCnt) take priority over claimable ones and show no claim
            // controls. Claimable items (bCnt) show the claim button while MailMgr reports
            // unclaimed rewards, and the received marker once they have been claimed.
            if (_mSelectMail.stDetail.stAttachment.bShowCnt > 0)
            {
                lblEx.gameObject.SetActive(false);
                btnFun.gameObject.SetActive(false);
                goReceived.gameObject.SetActive(false);
                itemCnt = _mSelectMail.stDetail.stAttachment.bShowCnt;
                itemArray = _mSelectMail.stDetail.stAttachment.astShowItems;
            }
            else if (_mSelectMail.stDetail.stAttachment.bCnt > 0)
            {
                itemCnt = _mSelectMail.stDetail.stAttachment.bCnt;
                itemArray = _mSelectMail.stDetail.stAttachment.astItems;
                lblEx.gameObject.SetActive(true);

                bool bReceive = SingleObj<MailMgr>.Inst.IsMailHaveRewardNotGet(_mSelectMail);
                btnFun.gameObject.SetActive(bReceive);
                lblBtnFun.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领取");
                goReceived.gameObject.SetActive(!bReceive);
            }
            else
            {
                lblEx.gameObject.SetActive(false);
                btnFun.gameObject.SetActive(false);
                goReceived.gameObject.SetActive(false);
            }

            // Each item's type decides its grid. Coin-type items go to gridCoin and the rest to
            // gridItem, and the id is cast down to ushort for the item lookup.
            if (itemCnt > 0 && itemArray != null)
            {
                for (int i = 0; i < itemCnt; i++)
                {
                    PkgCS.ITEM_TYPE type = (PkgCS.ITEM_TYPE)itemArray[i].bType;
                    uint itemId = itemArray[i].dwId;
                    uint itemNum = itemArray[i].dwNum;
                    BaseItemData itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(type, (ushort)itemId, itemNum);
                    if (SingleObj<ItemMgr>.Inst.GetItemIsCoin(type))
                        _coinDatas.Add(itemData);
                    else
                        _itemDatas.Add(itemData);
                }
            }
        }
        // Both grids are always reassigned, so when a mail has no attachment they are set to the
        // empty buffers that were cleared above.
        gridItem.DataProvider = _itemDatas;
        gridCoin.DataProvider = _coinDatas;
    }

    /// <summary>
    /// Fills the gang-invite panel. The fun, received and delete controls are hidden before any
    /// check, so even an invite without data shows none of them. Accept and ignore stay visible
    /// while the mail status is below 2.
    /// </summary>
    public void RefreshGangInviteMailContent()
    {

        btnFun.gameObject.SetActive(false);
        goReceived.gameObject.SetActive(false);
        btnDelete.gameObject.SetActive(false);

        if (_mSelectMail == null ||
            _mSelectMail.stDetail == null ||
            _mSelectMail.stDetail.stGangInvite == null)
            return;

        btnConfirmInviteGang.gameObject.SetActive(_mSelectMail.bStatus < 2);
        btnIgnoreInviteGang.gameObject.SetActive(_mSelectMail.bStatus < 2);

        var inviteInfo = _mSelectMail.stDetail.stGangInvite;
        lblInviter.text = StringUtility.UTF8BytesToString(inviteInfo.szInviter);
        var shortName = StringUtility.UTF8BytesToString(inviteInfo.szGangShortName);
        // The short name goes in brackets before the full gang name, and is left out when empty.
        // The member count shows as current/max, for example "12/50".
        lblinviterGangName.text = (string.IsNullOrEmpty(shortName) ? "" : ("(" + shortName + ")")) + StringUtility.UTF8BytesToString(inviteInfo.szGangName);
        lblInviterGangLeader.text = StringUtility.UTF8BytesToString(inviteInfo.szLeaderName);
        lblInviterGangMemberCount.text = inviteInfo.wMemberCnt + "/" + inviteInfo.wMaxMemberCnt;
        lblInviterGangProsper.text = inviteInfo.dwGangProsper.ToString();
        GangIconConfigData gangIconData = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(inviteInfo.wIconIndex);
        // The icon is first sized to its sprite's pixel size from the atlas and then scaled to
        // 0.75. An unknown icon index leaves the sprite as it was.
        if (gangIconData != null)
        {
            sprInviterGangIcon.spriteName = gangIconData.PicName;
            sprInviterGangIcon.width = sprInviterGangIcon.GetAtlasSprite().width;
            sprInviterGangIcon.height = sprInviterGangIcon.GetAtlasSprite().height;
            sprInviterGangIcon.gameObject.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
        }
        
    }

    #region Form

    /// <summary>
    /// Used by FormManager to identify this form for escape-key handling and the topmost-form check
    /// in btnBackClick.
    /// </summary>
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MAIL;
    }

    #region 消息处理回调

    /// <summary>
    /// Called after a single-mail pickup succeeds. The pane is redrawn from local data, and the
    /// selected row is marked dirty so its list entry redraws too.
    /// </summary>
    private void OnMailPickSuccess()
    {
        //请求成功之后刷新物品到达期是不及时的,直接用成功的结果,不用获取服务器信息
        ShowMailInfo();
        if (_mSelectSlot != null)
        {
            _mSelectSlot.Dirty(true);
        }
    }

    /// <summary>
    /// Opens the player-fight detail form with the server's fight data. Failed or empty replies are
    /// ignored. The two handlers below do the same for monster fights and monster attacks and
    /// differ only in the form they open.
    /// </summary>
    private void OnMailFightDetailRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var body = msg.stBody;
        var fightDetail = body.stCSMailFightDetailRes;
        MonoSingleton<FormManager>.Instance().PushForm("SLGFightDetailForm", true);
        SLGFightDetailForm.Instance.SetInfo(fightDetail);
    }

    private void OnMailFightWithMonsterDetailFRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var body = msg.stBody;
        var fightDetail = body.stCSMailFightDetailRes;
        MonoSingleton<FormManager>.Instance().PushForm("SLGFightWithMonsterDetailForm", true);
        SLGFightWithMonsterDetailForm.Instance.SetInfo(fightDetail);
    }

    private void OnMailMonsterAttackDetailFRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var body = msg.stBody;
        var fightDetail = body.stCSMailFightDetailRes;
        MonoSingleton<FormManager>.Instance().PushForm("SLGMonsterAttackDetailForm", true);
        SLGMonsterAttackDetailForm.Instance.SetInfo(fightDetail);
    }

    /// <summary>
    /// Picks the tab to show on open. Every tab slot is first marked dirty so its unread state
    /// redraws. A remembered tab is selected again by its data. Otherwise the tabs are sorted and
    /// the first one is selected.
    /// </summary>
    private void SelectShowMailType()
    {
        foreach (UIItemSlot slot in gridTable.getComponentsInChildren())
            slot.Dirty(true);
        //选择开始状态
        var tableDatas = _allMailTableDatas.Values.ToList();
        if (CurrentSelectTable != PkgCS.CSMailTable.SMT_Num)
        {
            // The loop stops after the first match. If the remembered type no longer exists in
            // config, no tab is selected.
            foreach (UIMailTableData uiMailTableData in tableDatas.Where(uiMailTableData => uiMailTableData.TableType == CurrentSelectTable))
            {
                gridTable.SelectItemSlotWithData(uiMailTableData);
                break;
            }
        }
        else
        {
            //先看看有没有未读的
            tableDatas.Sort((mail1, mail2) =>
            {
                // Tabs with unread mail (MailState true) come before tabs without. Tabs with
                // unread mail are ordered by Priority alone. Among tabs without, those with any
                // content come first.
                if (mail1.MailState == mail2.MailState)
                {
                    if (!mail1.MailState)
                    {
                        //有内容的排前面
                        var hasContent1 = MailTableHaveContent(mail1.TableType);
                        var hasContent2 = MailTableHaveContent(mail2.TableType);
                        // If both tabs have content, or neither has, the order falls back to
                        // Priority.
                        if (hasContent1 != hasContent2) return hasContent1 ? -1 : 1;
                        // Higher Priority sorts first. Example: priorities 5 and 2 give 2 - 5 = -3
                        // when mail1 has 5, so the tab with 5 comes first.
                        return mail2.Priority - mail1.Priority;
                    }
                    return mail2.Priority - mail1.Priority;
                }
                if (mail1.MailState) return -1;
                // Reached only when the states differ and mail1 has no unread mail. mail2 must
                // then be true, so 1 is returned and mail2 sorts first.
                return mail2.MailState ? 1 : 0;
            });
            // The top sorted tab is selected, which runs OnMailTableSelected through the grid's
            // select callback.
            gridTable.SelectItemSlotWithData(tableDatas[0]);
        }
    }

    private bool MailTableHaveContent(PkgCS.CSMailTable mailTable)
    {
        return SingleObj<MailMgr>.Inst.IsMailTableHasContent(mailTable);
    }

    /// <summary>
    /// Pressing escape while FormManager routes the key to this form acts like the back button. The
    /// null argument is fine because btnBackClick does not read it.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            btnBackClick(null);
        }
    }

    /// <summary>
    /// The order matters here. Tabs are rebuilt from config with MailState false, then each tab's
    /// unread flag is read from MailMgr, and only then is a tab chosen, because the sorting depends
    /// on those flags. The detail pane stays hidden until a mail is selected.
    /// </summary>
    protected override void OnOpen()
    {
        MailForm.Instance = this;
        InitTableList();
        goMailInfo.gameObject.SetActive(false);
        foreach (PkgCS.CSMailTable tb in _allMailTableDatas.Keys)
        {
            RefreshMailStatus(tb);
        }
        SelectShowMailType();
    }

    #endregion

    #region 界面控制

    /// <summary>
    /// Builds one tab entry for each table row in config. Assigning through the indexer means a
    /// duplicated table type replaces the earlier entry instead of throwing.
    /// </summary>
    private void InitTableList()
    {
        _allMailTableDatas.Clear();
        var tableList = ResDataSingleton<MailDataMgr>.Instance().GetAllMailTableDatas();
        foreach (RESINFO.MailTableData tableData in tableList)
        {
            var uiTableData = new UIMailTableData
            {
                TableType = (PkgCS.CSMailTable)tableData.bTable,
                TableName = StringUtility.UTF8BytesToString(tableData.szTableName),
                Priority = tableData.bPriority,
                MailState = false,
            };

            _allMailTableDatas[uiTableData.TableType] = uiTableData;
        }
        // Tab order in the grid follows the dictionary's values, not Priority. Priority is used
        // only when SelectShowMailType picks the first tab to select.
        gridTable.DataProvider = _allMailTableDatas.Values.Cast<UIItemData>().ToList();
    }

    /// <summary>
    /// Switches tabs. The choice is stored in the static field, the list buffer is emptied, and the
    /// list is then filled either from MailMgr's cache or by a server request whose reply also
    /// arrives in AppendMails.
    /// </summary>
    private void OnMailTableSelected(UIItemSlot slot)
    {
        if (slot == null) return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        var uiData = slot.GetItemData<UIMailTableData>();
        if (uiData == null) return;
        CurrentSelectTable = uiData.TableType;
        _mailDataProvider.Clear();
        var mailList = SingleObj<MailMgr>.Inst.GetMailListByTable(uiData.TableType);
        lblTitleLeft.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(uiData.TableName);
        // The server is asked when the cache is missing, empty, or the table has never been
        // requested this session. Otherwise the cached mails are shown at once.
        if (mailList == null || mailList.Count == 0 || !SingleObj<MailMgr>.Inst.HasThisTableRequested(uiData.TableType))
        {
            RequstMoreMails();
        }
        else
            AppendMails(mailList);
    }

    /// <summary>
    /// Asks MailMgr for the next page of the current tab, with AppendMails as the reply callback.
    /// Nothing is sent while LoginOpenID is empty, and the list then stays as it is.
    /// </summary>
    private void RequstMoreMails()
    {
        if (!string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            SingleObj<MailMgr>.Inst.RequestGetMailList(CurrentSelectTable, AppendMails);
        }
    }

    /// <summary>
    /// Adds a page of mails to the list. firstLoad is worked out before the page is added, so it is
    /// true only when the list was empty. Only the first load resets the scroll position and
    /// auto-selects a row.
    /// </summary>
    private void AppendMails(List<PkgCS.COMDT_MAIL_CONTENT> mails)
    {
        // Pulling for more is allowed only while MailMgr says the table has more mail on the
        // server. This is checked even when the page is empty.
        _scrollRefresh.CanRefresh = SingleObj<MailMgr>.Inst.IsMailTableHaveMoreInfo(CurrentSelectTable);
        bool firstLoad = _mailDataProvider.Count <= 0;
        if (mails != null && mails.Count > 0)
        {
            // MailTimeCompare orders only the incoming page, which is then added after the rows
            // already loaded. Rows from different pages are never sorted against each other.
            mails.Sort(new MailTimeCompare());
            foreach (PkgCS.COMDT_MAIL_CONTENT mc in mails)
            {
                _mailDataProvider.Add(new UIMailData(mc));
            }
        }
        if (_mailDataProvider == null ||
            _mailDataProvider.Count == 0)
        {
            // With nothing to show, the empty label appears, the detail pane closes and the grid's
            // provider is set to null.
            lblNoMail.gameObject.SetActive(true);
            goMailInfo.gameObject.SetActive(false);
            gridMail.DataProvider = null;
        }
        else
        {
            lblNoMail.gameObject.SetActive(false);
            gridMail.DataProvider = _mailDataProvider;
            if (firstLoad)
            {
                // The list is scrolled to the top and all rows are marked dirty before
                // SelectAutoItemSlot chooses a row, which opens that mail through OnSelectMail.
                scroll.SetDragAmount(0f, 0f, updateScrollbars: false);
                foreach (UIItemSlot slot in gridMail.getComponentsInChildren())
                    slot.Dirty(true);
                gridMail.SelectAutoItemSlot();
            }
        }
    }

    /// <summary>
    /// Updates a tab's unread flag from MailMgr. Table types not built by InitTableList are
    /// ignored. This method is also the handler for MailMgr's state-change event.
    /// </summary>
    private void RefreshMailStatus(PkgCS.CSMailTable tb)
    {
        if (!_allMailTableDatas.ContainsKey(tb)) return;
        _allMailTableDatas[tb].MailState = SingleObj<MailMgr>.Inst.IsMailTableHasMailNotRead(tb);
    }

    #endregion

    /// <summary>
    /// The handler is added when the form is enabled and removed when it is disabled. The pairing
    /// means repeated enable/disable cycles never leave more than one subscription in place.
    /// </summary>
    private void OnEnable()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg += RefreshMailStatus;
    }

    private void OnDisable()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg -= RefreshMailStatus;
    }

    private void OnDestroy()
    {
        MailForm.Instance = null;
    }

    /// <summary>
    /// Removes deleted mails from the list after a table-wide delete. The loop runs backwards, so
    /// RemoveAt does not shift rows that have not been checked yet.
    /// </summary>
    private void OnMailDelete(List<uint> seqIds)
    {
        for (int i = _mailDataProvider.Count - 1; i >= 0; i--)
        {
            var mail = _mailDataProvider[i] as UIMailData;
            if (mail == null) continue;
            if (seqIds.Contains(mail.MailInfo.dwSeq))
                _mailDataProvider.RemoveAt(i);
        }
        gridMail.DataProvider = _mailDataProvider;
        // An emptied list asks the server again for the current tab, which refills the list if
        // more mail remains. Otherwise, if the open mail was deleted, another row is
        // auto-selected.
        if (_mailDataProvider.Count <= 0)
        {
            SingleObj<MailMgr>.Inst.RequestGetMailList(CurrentSelectTable, AppendMails);

        }
        else if (_mSelectMail != null && seqIds.Contains(_mSelectMail.dwSeq))
        {
            foreach (UIItemSlot slot in gridMail.getComponentsInChildren())
                slot.Dirty(true);
            gridMail.SelectAutoItemSlot();
        }
    }

    /// <summary>
    /// After a table-wide pickup, the open mail is marked status 2 locally if it was among the
    /// claimed ids, so the pane redraw hides the claim button without asking the server. Nothing
    /// happens when no mail is open.
    /// </summary>
    private void OnMailGetRewards(List<uint> seqIds)
    {
        if (_mSelectSlot == null || _mSelectMail == null) return;
        if (seqIds.Contains(_mSelectMail.dwSeq)) _mSelectMail.bStatus = 2;
        ShowMailInfo();
        if (_mSelectSlot != null)
        {
            _mSelectSlot.Dirty(true);
        }
    }

    /// <summary>
    /// After marking all as read, only the rows whose mail ids are in the reply are marked dirty,
    /// so their read state redraws. Other rows and the detail pane are left alone.
    /// </summary>
    private void OnMailReaded(List<uint> seqIds)
    {
        List<UIItemSlot> mailSlots = gridMail.getComponentsInChildren();
        foreach (UIItemSlot slot in mailSlots)
        {
            var mail = slot.GetItemData<UIMailData>();
            if (mail == null || mail.MailInfo == null || !seqIds.Contains(mail.MailInfo.dwSeq)) continue;
            slot.Dirty(true);
        }
    }

    #region 按钮事件处理逻辑

    /// <summary>
    /// For the three fight mail types this sends the same fight-detail request with a different
    /// reply handler. The sound plays before the check, so a mail with sequence 0 still clicks but
    /// sends nothing. Every other mail type claims its attachment instead.
    /// </summary>
    private void btnFunClick(GameObject button)
    {
        if (_mSelectMail == null) return;
        if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_FIGHT)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if (_mSelectMail.dwSeq == 0) return;
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_MAIL_FIGHT_DETAIL_REQ);
            PkgCS.CSMailFightDetailReq req = msg.stBody.stCSMailFightDetailReq;
            // The request's sequence field is 16 bits, so a dwSeq above 65535 is sent truncated.
            // The table type tells the server which table the sequence belongs to.
            req.wSeq = (ushort)_mSelectMail.dwSeq;
            req.bTableType = (byte)CurrentSelectTable;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnMailFightDetailRes);
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_MONFIGHT)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if (_mSelectMail.dwSeq == 0) return;
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_MAIL_FIGHT_DETAIL_REQ);
            PkgCS.CSMailFightDetailReq req = msg.stBody.stCSMailFightDetailReq;
            req.wSeq = (ushort)_mSelectMail.dwSeq;
            req.bTableType = (byte)CurrentSelectTable;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnMailFightWithMonsterDetailFRes);
        }
        else if (_mSelectMail.bType == (byte)PkgCS.CSMailType.CS_MAIL_TYPE_MON_ATTACK)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if (_mSelectMail.dwSeq == 0) return;
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_MAIL_FIGHT_DETAIL_REQ);
            PkgCS.CSMailFightDetailReq req = msg.stBody.stCSMailFightDetailReq;
            req.wSeq = (ushort)_mSelectMail.dwSeq;
            req.bTableType = (byte)CurrentSelectTable;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnMailMonsterAttackDetailFRes);
        }
        else
        {
            SingleObj<MailMgr>.Inst.RequestOneMailOperation(_mSelectMail, PkgCS.MAIL_OPERATION.MAIL_OPERATION_PICKUP, OnMailPickSuccess);
        }
    }

    /// <summary>
    /// The edit action is handled entirely by MailMgr, and this form only plays the sound.
    /// </summary>
    private void btnEditClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        SingleObj<MailMgr>.Inst.EditMail();
    }

    /// <summary>
    /// Closes the form only when it is the topmost form, so neither the back button nor escape can
    /// pop some other form that lies above it.
    /// </summary>
    private void btnBackClick(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        }
    }

    private void tempMailClick(GameObject button)
    {

    }

    private void slot_SLGDetectTeamSlotClick(GameObject button)
    {

    }

    private void slot_MailTableSlotClick(GameObject button)
    {

    }

    /// <summary>
    /// 删除邮件
    /// </summary>
    /// <param name="button"></param>
    private void btnDeleteClick(GameObject button)
    {
        // Deletes the open mail. Once the server confirms, the selected row's data is removed from
        // the list. If rows remain, another one is auto-selected, and otherwise the pane closes
        // and the empty label shows.
        if (_mSelectMail == null) return;
        SingleObj<MailMgr>.Inst.RequestOneMailOperation(_mSelectMail, PkgCS.MAIL_OPERATION.MAIL_OPERATION_DEL, () =>
        {
            // The row to remove is read from _mSelectSlot when the callback runs, not when the
            // button was clicked.
            _mailDataProvider.Remove(_mSelectSlot.GetItemData<UIItemData>());
            gridMail.DataProvider = _mailDataProvider;
            if (_mailDataProvider.Count <= 0)
            {
                goMailInfo.gameObject.SetActive(false);
                lblNoMail.gameObject.SetActive(true);
            }
            else
            {
                foreach (UIItemSlot slot in gridMail.getComponentsInChildren())
                    slot.Dirty(true);
                gridMail.SelectAutoItemSlot();
            }
        });
    }

    /// <summary>
    /// The three table-wide buttons act only on the current tab. Each reply lists the affected mail
    /// ids, and the matching handler updates the list with them.
    /// </summary>
    private void btnAllDeleteClick(GameObject button)
    {
        SingleObj<MailMgr>.Inst.RequestMailOperation(CurrentSelectTable, PkgCS.MAIL_OPERATION.MAIL_OPERATION_DEL, OnMailDelete);
    }

    private void btnAllGetClick(GameObject button)
    {
        SingleObj<MailMgr>.Inst.RequestMailOperation(CurrentSelectTable, PkgCS.MAIL_OPERATION.MAIL_OPERATION_PICKUP, OnMailGetRewards);
    }

    private void btnAllReadClick(GameObject button)
    {
        SingleObj<MailMgr>.Inst.RequestMailOperation(CurrentSelectTable, PkgCS.MAIL_OPERATION.MAIL_OPERATION_CONFIRM, OnMailReaded);
    }

    /// <summary>
    /// 忽略联盟邀请
    /// </summary>
    /// <param name="button"></param>
    private void btnIgnoreInviteGangClick(GameObject button)
    {
        // The ignore request is sent with no callback, and the status and buttons change at once
        // without waiting for the server's reply. Reopening the mail shows no buttons, because
        // RefreshGangInviteMailContent shows them only below status 2.
        SingleObj<MailMgr>.Inst.RequestOneMailOperation(_mSelectMail, PkgCS.MAIL_OPERATION.MAIL_OPERATION_FUNC_CANCEL, null);
        _mSelectMail.bStatus = 2;//0=未读，1=已读，2=提取
        NGUITools.SetActive(btnConfirmInviteGang.gameObject, false);
        NGUITools.SetActive(btnIgnoreInviteGang.gameObject, false);
    }

    /// <summary>
    /// 接受联盟邀请
    /// </summary>
    /// <param name="button"></param>
    private void btnConfirmInviteGangClick(GameObject button)
    {
        // Acceptance updates the local status and hides both buttons at once. OnJoinGang runs only
        // when MailMgr calls it back with the server's confirmation.
        SingleObj<MailMgr>.Inst.RequestOneMailOperation(_mSelectMail, 
            PkgCS.MAIL_OPERATION.MAIL_OPERATION_FUNC_OK, 
            OnJoinGang);
        _mSelectMail.bStatus = 2;//0=未读，1=已读，2=提取
        NGUITools.SetActive(btnConfirmInviteGang.gameObject, false);
        NGUITools.SetActive(btnIgnoreInviteGang.gameObject, false);
    }

    /// <summary>
    /// Shows a floating message box confirming the join. The form's own state has already been
    /// updated by the click handler.
    /// </summary>
    private void OnJoinGang()
    {
        FloatingTipManager.Instance.PopMsgBox("加入联盟成功", null);
    }

    #endregion

    #endregion
}
