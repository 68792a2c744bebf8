/*
 * Fills one row of a mail list from the UIMailData attached to the slot. Awake caches the child
 * widgets once. OnReset reads the mail and sets the icon, title, second line, date, background and
 * attachment marker. OnSelected marks the row as read, so both depend on Awake having run first.
 * Battle, scouting, monster and invitation mails build their title and second line from report
 * details; every other type shows the mail's own sender and subject.
 */
using UnityEngine;
using System;
using PkgCS;

public class MailItemSlot : UIItemSlot
{
    private GameObject _objHasItem;
    private UISprite _mIcon;
    private UILabel _mTitle;
    private UILabel _mSender;
    private UILabel _mTime;
    private UISprite _mBg;

    void Awake()
    {
        // The Mark child is hidden on mail rows; the other children are looked up by name once
        // here and reused by every later OnReset and OnSelected call.
        transform.FindChild("Mark").gameObject.SetActive(false);
        _objHasItem = transform.FindChild("HasItem").gameObject;
        _mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        _mTitle = transform.FindChild("Title").GetComponent<UILabel>();
        _mSender = transform.FindChild("Type").GetComponent<UILabel>();
        _mTime = transform.FindChild("Time").GetComponent<UILabel>();
        _mBg = transform.GetComponent<UISprite>();

        // Replaces any click handler already on this object and forwards clicks to the base slot's
        // OnClick.
        UIEventListener.Get(gameObject).onClick = OnClickMail;
    }

    void OnClickMail(GameObject btn)
    {
        OnClick();
    }

    override protected void OnReset()
    {
        base.OnReset();
        UIMailData uiData = GetItemData<UIMailData>();
        // With no item data or no mail the method stops after the base reset, so the widgets keep
        // whatever they showed before.
        if (uiData == null)
        {
            return;
        }
        COMDT_MAIL_CONTENT mail = uiData.MailInfo;
        if (mail == null)
            return;

        //设置邮件状态
        string mailBg = (SingleObj<MailMgr>.Inst.IsMailNotRead(mail)) ? "interface_080" : "interface_015_03";
        // mailBg above uses the unread sprite only while MailMgr reports the mail unread; the
        // other sprite is the same one OnSelected sets. Report-style types hide the icon's first
        // child, and types not listed here, such as monster fight and gang invite, fall back to
        // the default icon.
        string iconSprite;
        bool isShowLabel = true;
        switch ((CSMailType)mail.bType)
        {
            case CSMailType.CS_MAIL_TYPE_SYSTEM: iconSprite = "interface_077"; break;
            case CSMailType.CS_MAIL_TYPE_NOTIFY: iconSprite = "interface_079"; break;
            case CSMailType.CS_MAIL_TYPE_PERSONAL: iconSprite = "interface_078"; break;
            case CSMailType.CS_MAIL_TYPE_LEAGUE: iconSprite = "interface_076"; break;
            case CSMailType.CS_MAIL_TYPE_FIGHT: iconSprite = "interface_501"; isShowLabel = false; break;
            case CSMailType.CS_MAIL_TYPE_DETECT: iconSprite = "interface_500"; isShowLabel = false; break;
            case CSMailType.CS_MAIL_TYPE_MONDETECT: iconSprite = "interface_500"; isShowLabel = false; break;
            case CSMailType.CS_MAIL_TYPE_MON_ATTACK: iconSprite = "interface_637"; isShowLabel = false; break;
            default: iconSprite = "interface_079"; break;
        }

        //设置邮件日期
        DateTime dtStart = new DateTime(1970, 1, 1);
        // dwSendTime is treated as seconds since the Unix epoch and turned into ticks at
        // 10,000,000 per second; it is cast to long before the multiply so large second counts
        // fit. Example: 86400 gives 864,000,000,000 ticks past the epoch, one day later.
        long lTime = (long)mail.dwSendTime*10000000 + dtStart.Ticks;
        DateTime dt = new DateTime(lTime);
        // No time zone conversion is applied; the date is formatted with the current culture's
        // short date pattern.
        string strDateTime = String.Format("{0:d}", dt);

        //根据邮件类型区分标题和邮件内容
        string strSender,strTheme;
        switch ((CSMailType)mail.bType)
        {
            case CSMailType.CS_MAIL_TYPE_FIGHT:
                // The localized template is filled with enemies killed and the army loss of the
                // side chosen below.
                string strInfo=ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("消灭敌军:{0} 部队损失:{1}");
                FIGHT_REPORT stFight = mail.stDetail.stFight;

                // The attacker's loss is used when the attacker's name equals the local player's
                // nickname, otherwise the defender's loss.
                PLAYER_LOSS_AND_ATTR stLoss = StringUtility.UTF8BytesToString(stFight.stAttLAA.szName).Equals(Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Nickname) ? stFight.stAttLAA : stFight.stDefLAA;
                strInfo = string.Format(strInfo, StringUtility.GetCoinString(stFight.dwKillEnemyAmount), StringUtility.GetCoinString(stLoss.dwArmyAmount));

                // Gather and help fights get their own titles; any other fight type uses the
                // generic battle report title.
                switch ((FIGHT_TYPE)stFight.bType)
                {
                    case PkgCS.FIGHT_TYPE.FIGHT_GATHER: _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结战斗报告");
                        break;
                    case PkgCS.FIGHT_TYPE.FIGHT_HELP: _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("援助战斗报告");
                        break;
                    default: _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战斗报告");
                        break;
                }

                // For battle mails the second label shows the kill and loss summary instead of a
                // sender.
                strSender = strInfo;
                break;

            case CSMailType.CS_MAIL_TYPE_DETECT:
                switch (mail.stDetail.stDetect.bType)
                {
                    case (byte)DETECT_TYPE.DETECT_SEND_DETAIL:
                        string gangName = StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stDetail.szGangName);
                        // The guild name is put in parentheses before the lord name only when it
                        // is non-empty.
                        String nickName = (String.IsNullOrEmpty(gangName) ? "" : "(" + gangName + ")") + StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stDetail.szName);
                        uint tmpDefenseNum = 0;
                        DETECT_REPORT_DETAIL stTmpDetail = mail.stDetail.stDetect.stReport.stDetail;
                        // The defender count is the sum of army amounts over the first bTroopsCnt
                        // troop entries.
                        for (int i = 0; i < stTmpDetail.stTroopsInfo.bTroopsCnt; ++i)
                        {
                            DETECT_TROOPS_INFO stTroops = stTmpDetail.stTroopsInfo.astTroopsInfo[i];
                            tmpDefenseNum += stTroops.wArmyAmount;
                        }

                        uint tmpOrePower = 0;
                        for (int m=0; m<stTmpDetail.bResCnt; ++m)
                        {
                            ITEM_TYPE oreType = (ITEM_TYPE)stTmpDetail.astDetectResInfo[m].bResType;
                            bool isUnlock = ResDataSingleton<OreMgr>.Instance().GetResouceUnLock(oreType, false);
                            // Resource types the player has not unlocked are left out of the
                            // total.
                            if (!isUnlock)
                                continue;

                            uint tmpOreNum = stTmpDetail.astDetectResInfo[m].dwNotGetRes + stTmpDetail.astDetectResInfo[m].dwOwnRes;
                            // Each unlocked type adds its unclaimed plus owned amount times its
                            // load scale; for example 1,000 + 500 at a scale of 2 adds 3,000.
                            tmpOrePower += tmpOreNum * ResDataSingleton<OreMgr>.Instance().GetOreLoadScale((ITEM_TYPE)stTmpDetail.astDetectResInfo[m].bResType);
                        }

                        string reinforceNum = StringUtility.GetCoinString(tmpDefenseNum);
                        string orePower = StringUtility.GetCoinString(tmpOrePower);
                        // One is subtracted from the name count before it is shown as the
                        // reinforcement count.
                        int reinforceSum = stTmpDetail.stTroopsInfo.bNameCnt - 1;
                        strTheme = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}\n守军：{1}  资源：{2}  援军：{3}"), nickName, reinforceNum, orePower, reinforceSum);
                        break;
                    case (byte)DETECT_TYPE.DETECT_SEND_FAIL:
                        strTheme = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("侦查失败");
                        break;
                    case (byte)DETECT_TYPE.DETECT_DETECTED:
                        string gangName1 = StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stBrief.szGangName);
                        String lordName = (String.IsNullOrEmpty(gangName1) ? "" : "(" + gangName1 + ")") + StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stBrief.szName);
                        strTheme = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}侦查了你的城堡。"), lordName);
                        break;
                    case (byte)DETECT_TYPE.DETECT_DETECTED_FAIL:
                        // Here the guild name and lord name are joined directly, without the
                        // parentheses used for the detail and detected cases.
                        string leaderName = StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stBrief.szGangName) + StringUtility.UTF8BytesToString(mail.stDetail.stDetect.stReport.stBrief.szName);
                        strTheme = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}侦查了你的城堡。"), leaderName);
                        break;
                    default:
                        strTheme = "";
                        break;
                }
                // Every scouting sub-type shares one title; an unknown sub-type leaves the second
                // line empty.
                _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("侦查报告");
                strSender = strTheme;
                break;

            case CSMailType.CS_MAIL_TYPE_MONDETECT:
                DETECT_MONSTER_REPORT stDectReport=mail.stDetail.stDetectMonster;
                // Monster scouting mails show only the title, with an empty second line.
                strTheme = "";
                _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("怪物侦查报告");
                strSender = strTheme;
                break;

            case CSMailType.CS_MAIL_TYPE_MONFIGHT:
                MON_FIGHT_REPORT stReport=mail.stDetail.stMonFight;
                // A bResult of 1 selects the victory title and any other value the defeat title;
                // the second line shows monster name, configured monster level and the attacker's
                // army loss.
                _mTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(stReport.bResult == 1 ? "讨伐胜利" : "讨伐失败");
                strTheme = string.Format("{0} Lv.{1} 部队损失:{2}", StringUtility.UTF8BytesToString(stReport.stDefLAA.szName), ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(stReport.wMonCfgId).MonsterLevel, stReport.stAttLAA.dwArmyAmount);
                strSender = strTheme;
                break;

            case CSMailType.CS_MAIL_TYPE_MON_ATTACK:
                string wonStr = mail.stDetail.stMonAttack.bResult == 1 ? "[00FF00]" + "胜利" + "[-]" : "[FF0000]" + "失败" + "[-]";
                // wKillScale is divided by 100 and rounded up, so 4,550 becomes 45.5 and then 46.
                int percent = Mathf.CeilToInt(mail.stDetail.stMonAttack.wKillScale / 100.0f);
                uint score = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(mail.stDetail.stMonAttack.bWave).EachWaveScore;
                // The score is zero when bPunish is 1, otherwise the wave's configured score times
                // the percent, integer-divided by 100: 200 at 46 percent gives 92. The result word
                // is wrapped in NGUI color tags, green for a win and red otherwise.
                strTheme = wonStr + " " + string.Format("击杀{0}%", percent) + " " + string.Format("获得积分:{0}", mail.stDetail.stMonAttack.bPunish == 1 ? 0 : score * (ulong)percent / 100);

                byte wave = mail.stDetail.stMonAttack.bWave;
                // Force reports get the assisting-defence title; both titles show the wave number.
                if (mail.stDetail.stMonAttack.bType == (byte)MON_REPORT_TYPE.MON_REPORT_FORCE)
                {
                    _mTitle.text = string.Format("援助防守:第{0}级黑暗军团", wave);
                }
                else
                {
                    _mTitle.text = string.Format("第{0}级黑暗军团", wave);
                }
                strSender = strTheme;
                break;

            case CSMailType.CS_MAIL_TYPE_GANG_INVITE:
                _mTitle.text = "联盟邀请函";
                // The guild short name appears in parentheses before the full guild name.
                strTheme = "邀请联盟:(" + StringUtility.UTF8BytesToString(mail.stDetail.stGangInvite.szGangShortName) + ")" + StringUtility.UTF8BytesToString(mail.stDetail.stGangInvite.szGangName);
                
                strSender = strTheme;
                break;
            default:
                // All other types show the mail's own sender and subject.
                strSender = StringUtility.UTF8BytesToString(mail.szSender);
                _mTitle.text = StringUtility.UTF8BytesToString(mail.szTheme);
                break;
        }

        bool haveAttachment = false;
        // The attachment marker shows only while the mail has at least one attachment and is still
        // unread.
        if (mail.stDetail.stAttachment != null && mail.stDetail.stAttachment.bCnt > 0)
        {
            if (SingleObj<MailMgr>.Inst.IsMailNotRead(mail))
                haveAttachment = true;
        }

        _objHasItem.SetActive(haveAttachment);
        _mIcon.spriteName = iconSprite;
        // When the atlas holds the sprite the icon is resized to its native size; otherwise the
        // previous size is kept.
        if (_mIcon.GetAtlasSprite() != null)
        {
            _mIcon.width = _mIcon.GetAtlasSprite().width;
            _mIcon.height = _mIcon.GetAtlasSprite().height;
        }

        // The icon's first child follows isShowLabel from the first switch.
        _mIcon.transform.GetChild(0).gameObject.SetActive(isShowLabel);
        _mSender.text = strSender;
        _mTime.text = strDateTime;
        _mBg.spriteName = mailBg;
    }

    override protected void OnSelected()
    {
        base.OnSelected();
        // The background switches to the read look before any data checks, so it changes even when
        // no mail is attached.
        _mBg.spriteName = "interface_015_03";
        UIMailData uiData = GetItemData<UIMailData>();
        if (uiData == null)
        {
            return;
        }


        COMDT_MAIL_CONTENT mail = uiData.MailInfo;
        if (mail == null)
            return;

        // Mails at or past the read state send no request, so selecting a read mail again does
        // nothing further.
        if (mail.bStatus >= (byte)CSMail_STATE.CS_MAIL_READED)
            return;

        //1.选中时自动读取该邮件
        SingleObj<MailMgr>.Inst.RequestOneMailOperation(mail, MAIL_OPERATION.MAIL_OPERATION_CONFIRM);
    }
}
