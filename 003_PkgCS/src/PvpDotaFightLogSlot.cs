/*
 * Draws one fight log row from its FightLogData when reset, and routes its share and replay
 * buttons to the log form and the PvP data manager.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class PvpDotaFightLogSlot : UIItemSlot
{
    public UISprite spr_result = null;
    public UILabel lbl_result = null;
    public UISprite spr_up = null;
    public UISprite spr_down = null;
    public UILabel lbl_rankChange = null;
    public UISprite spr_head = null;
    public UISprite spr_num1 = null;
    public UISprite spr_num2 = null;
    public UILabel lbl_level = null;
    public UILabel lbl_name = null;
    public UILabel lbl_time = null;

    public GameObject btn_share = null;
    public GameObject btn_play = null;

    private void Awake()
    {
        UIEventListener.Get(btn_share).onClick = OnClickShare;
        UIEventListener.Get(btn_play).onClick = OnClickPlay;
    }

    protected override void OnReset()
    {
        base.OnReset();
        FightLogData data = GetItemData<FightLogData>();
        if (data != null && data.info != null)
        {
            // Type 1 shows the win sprite and text; any other type shows the loss sprite and text.
            if (data.info.bCombatType == 1)
            {
                spr_result.spriteName = "interface_404";
                lbl_result.text = "胜";
            }
            else
            {
                spr_result.spriteName = "interface_403";
                lbl_result.text = "负";
            }

          
           

            // The ranking's sign picks the arrow and its absolute value is the label: -3 shows the
            // down arrow and 3, while 0 hides both arrows and the label.
            spr_up.gameObject.SetActive(data.info.iRanking > 0);
            spr_down.gameObject.SetActive(data.info.iRanking < 0);
            lbl_rankChange.gameObject.SetActive(data.info.iRanking !=0);
            lbl_rankChange.text = Mathf.Abs(data.info.iRanking).ToString();

            // The badge number is random from 1 to 14, since the integer Range excludes its upper
            // bound, and is split into digit sprites: 12 shows 1 and 2 with the ones digit at x
            // 29, while 7 shows only the ones digit at x 23.
            int levelNum = UnityEngine.Random.Range(1, 15);
            int numHigh = levelNum / 10;
            spr_num1.gameObject.SetActive(numHigh > 0);
            if (numHigh > 0)
            {
                spr_num1.spriteName = "interface_134_" + numHigh;
                spr_num2.transform.localPosition = new Vector3(29, spr_num2.transform.localPosition.y, spr_num2.transform.localPosition.z);
            }
            else
            {
                spr_num2.transform.localPosition = new Vector3(23, spr_num2.transform.localPosition.y, spr_num2.transform.localPosition.z);
            }
            int numLow = levelNum % 10;
            spr_num2.spriteName = "interface_134_" + numLow;

            lbl_level.text = string.Format("Lv {0}", data.info.bLevel);
            lbl_name.text = StringUtility.UTF8BytesToString(data.info.szRankerName);
            lbl_time.text = ResDataSingleton<PvpDotaDataMgr>.Instance().GetTimePast(data.info.ullCreateTime);
        }
    }

    void OnClickShare(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        FightLogData data = GetItemData<FightLogData>();
        // Sharing goes through the open log form's static Instance.
        if (data != null)
            PvpDotaFightLogForm.Instance.ShareLog(data);
        
    }

    void OnClickPlay(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        FightLogData data = GetItemData<FightLogData>();
        // Asks the data manager to play back the combat identified by FindUID.
        ResDataSingleton<PvpDotaDataMgr>.Instance().RequestPlayDotaPvpGame(data.info.szFindUID);
    }
}
