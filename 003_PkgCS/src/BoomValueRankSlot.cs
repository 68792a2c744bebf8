/*
 * Shows one prosperity ranking row. Awake binds the labels by path and adds a HeadSlot for the
 * player's head. OnReset reads the row's BoomValueRankData and fills in the level, the name with
 * its gang prefix, the rank, the head and the prosperity value. Ranks 1 to 3 show a medal sprite
 * and tint the level and name. Higher ranks show the number as text, and rank 0 shows the
 * localized not-ranked text.
 */
using UnityEngine;

public class BoomValueRankSlot : UIItemSlot
{
    private Transform _ignore_goHeadSlot;
    private UILabel _lblBoomValue;
    private UILabel _lblLevel;
    private UILabel _lblName;
    private UISprite _sprRank;
    private UILabel _lblRank;

    private HeadSlot _headSlot;
    private BoomValueRankData _rankData;

    public Transform ignore_goHeadSlot { get { return _ignore_goHeadSlot; } }
    public UILabel lblBoomValue { get { return _lblBoomValue; } }
    public UILabel lblLevel { get { return _lblLevel; } }
    public UILabel lblName { get { return _lblName; } }
    public UISprite sprRank { get { return _sprRank; } }
    public UILabel lblRank { get { return _lblRank; } }

    private void DoRegisterItem()
    {
        _ignore_goHeadSlot = Util.Get<Transform>(gameObject, "out_ignore_goHeadSlot");
        _lblBoomValue = Util.Get<UILabel>(gameObject, "out_lblBoomValue");
        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
        _sprRank = Util.Get<UISprite>(gameObject, "out_sprRank");
        _lblRank = Util.Get<UILabel>(gameObject, "out_lblRank");
    }
    
    private void Awake()
    {
        DoRegisterItem();
        //add head container
        _headSlot = Util.Add<HeadSlot>(ignore_goHeadSlot);
        _headSlot.IgnoreContainer = true;
    }

    protected override void OnReset()
    {
        base.OnReset();

        // Data is read again on every reset, so one slot can show different rows.
        _rankData = GetItemData<BoomValueRankData>();

        // Null data leaves whatever the labels showed before.
        if (null == _rankData)
            return;

        lblLevel.text = "Lv " + _rankData.Level;
        lblName.text = _rankData.GetUnionName();
        // Rank is unsigned, so the test matches exactly 0.
        lblRank.text = _rankData.Rank <= 0 ? ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未上榜") : _rankData.Rank.ToString();

        // Ranks above 3 and rank 0 show plain text. Ranks 1 to 3 use the medal sprite instead.
        if (_rankData.Rank > 3)
        {
            NGUITools.SetActive(lblRank.gameObject, true);
            NGUITools.SetActive(sprRank.gameObject, false);
        }
        else
        {
            // In this branch, rank 0 shows the label and hides the sprite; ranks 1 to 3 do the
            // reverse.
            NGUITools.SetActive(lblRank.gameObject, _rankData.Rank <= 0);
            NGUITools.SetActive(sprRank.gameObject, _rankData.Rank > 0);
            switch (_rankData.Rank)
            {
                case 1:
                    sprRank.spriteName = "interface_352";
                    // Color channels are fractions of 255, e.g. 241/255 is about 0.945, with full
                    // blue.
                    lblLevel.color = new Color(241f/255f, 90f/255f, 1);
                    lblName.color = new Color(241f/255f, 90f/255f, 1);
                    break;
                case 2:
                    sprRank.spriteName = "interface_353";
                    lblLevel.color = new Color(3f/255f, 235f/255, 237f/255);
                    lblName.color = new Color(3f/255f, 235f/255, 237f/255);
                    break;
                case 3:
                    sprRank.spriteName = "interface_354";
                    lblLevel.color = new Color(38f/255f, 228f/255, 109f/255);
                    lblName.color = new Color(38f/255f, 228f/255, 109f/255);
                    break;
                // Rank 0 ends up here: the not-ranked text is shown and the medal sprite is hidden.
                default:
                    lblLevel.color = Color.white;
                    lblName.color = Color.white;
                    break;
            }
           
        }
        // The head slot receives the row's head data, which CopyFrom fills with the VIP level.
        _headSlot.SetItemData(_rankData.HeadData);
        _headSlot.Dirty(true);

        lblBoomValue.text = _rankData.BoomValue.ToString();
    }
}
