/*
 * Draws one ManorScoreItemData row. It picks a state sprite from the gang activity state and the
 * row's gang need, and shows need labels only for non-zero needs. It also sets the title and
 * rebuilds the row of reward icons. The reward form later calls GetSlotData to match a slot to its
 * row and SetCurrentScoreLevel to mark the reached tier.
 */
using PkgCS;

public class ManorScoreItemSlot : UIItemSlot 
{
    // Protected Methods.
    protected override void OnReset()
    {
        base.OnReset();

        _data = GetItemData<ManorScoreItemData>();

        if (_data != null)
        {
            // The first activity with wType 1 decides the state; with none it stays closed.
            GANG_ACTIVITY_STATE gangActivityState;
            GANG_ACTIVITY_STATE rangeActivityState;
            gangActivityState = GANG_ACTIVITY_STATE.GAS_Closed;
            foreach (var item in GangInfo.GangActivities)
            {
                if (item.wType == 1)
                {
                    gangActivityState = (GANG_ACTIVITY_STATE)item.bState;
                    break;
                }
            }
            if (gangActivityState == GANG_ACTIVITY_STATE.GAS_Opened)
            {
                rangeActivityState = GANG_ACTIVITY_STATE.GAS_Opened;
            }
            else
            {
                rangeActivityState = GANG_ACTIVITY_STATE.GAS_Closed;
            }
            // 常规状态。
            NGUITools.SetActive(sprNormal.gameObject, (_data.NeedGangScore != 0 && rangeActivityState == GANG_ACTIVITY_STATE.GAS_Opened));
            NGUITools.SetActive(sprCheck.gameObject, false);
            NGUITools.SetActive(sprNone.gameObject, (_data.NeedGangScore == 0 || (rangeActivityState != GANG_ACTIVITY_STATE.GAS_Opened && _data.NeedGangScore != 0)));

            NGUITools.SetActive(lblNeedGangScore.gameObject, (_data.NeedGangScore != 0));
            NGUITools.SetActive(lblNeedPersonalScore.gameObject, (_data.NeedPersonalScore != 0));
            // The gang score group follows the gang score, like its
            // label above.
            NGUITools.SetActive(goNeedGangScore, (_data.NeedGangScore != 0));
            NGUITools.SetActive(goNeedPersonalScore, (_data.NeedPersonalScore != 0));
            lblNeedGangScore.text = _data.NeedGangScore.ToString();
            lblNeedPersonalScore.text = _data.NeedPersonalScore.ToString();

            lblTtile.text = _data.Desc;

            //清空之前奖章
            for (int i = 0; i < objItem.transform.childCount; i++)
            {
                UnityEngine.Object.Destroy(objItem.transform.GetChild(i).gameObject);
            }

            for (int i = 0; i < _data.RewardItems.Count; i++)
            {
                // Skipped entries keep their index, so positions leave a gap: types (3, 0, 5)
                // place icons at x 0 and 234.
                if (_data.RewardItems[i].bType == 0)
                {
                    continue;
                }
                // Each reward index is placed 117 further along x.
                UIEquipmentSlot ues = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objItem, new UnityEngine.Vector3(i * 117, -10f, 0), 0.76f, true, true, true);
                ues.gameObject.name = i.ToString();
                ues.SetInfo((ITEM_TYPE)_data.RewardItems[i].bType, (uint)(_data.RewardItems[i].dwId != 0 ? (int)_data.RewardItems[i].dwId : 0), _data.RewardItems[i].dwNum);
                UIDragScrollView uidsv = ues.GetComponent<UIDragScrollView>();
                if (uidsv == null)
                {
                    uidsv = ues.gameObject.AddComponent<UIDragScrollView>();
                }
                // Drags on an icon go to the scroll view two parents above it, so the hierarchy
                // must keep that depth.
                uidsv.scrollView = ues.gameObject.transform.parent.parent.GetComponent<UIScrollView>();
            }
        }
    }

    // public Methods.
    public void SetCurrentScoreLevel()
    {
        // Swaps sprNormal for sprCheck, and sprNone keeps its current state.
        NGUITools.SetActive(sprNormal.gameObject, false);
        NGUITools.SetActive(sprCheck.gameObject, true);
    }

    // Getters.
    public ManorScoreItemData GetSlotData()
    {
        return _data;
    }


    // Bind Filed.
    public UILabel lblTtile;

    public UnityEngine.GameObject goNeedGangScore;
    public UILabel lblNeedGangScore;

    public UnityEngine.GameObject goNeedPersonalScore;
    public UILabel lblNeedPersonalScore;

    public UISprite sprCheck;        // 已达成
    public UISprite sprNormal;       // 可达成
    public UnityEngine.GameObject objItem;

    public UnityEngine.GameObject sprNone;          // 未开启

    private ManorScoreItemData _data;
}
