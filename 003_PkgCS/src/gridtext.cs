/*
 * Slot holding two labels, out_lbltext and out_lblpronum, found on Awake and exposed through
 * read-only properties; no code here sets their text.
 */
using UnityEngine;

//活动叹号 文字描述类型
public class gridtext : UIItemSlot
{
    private UILabel _lbltext;
    private UILabel _lblpronum;

    public UILabel lbltext
    {
        get
        {
            return _lbltext;
        }
    }

    public UILabel lblpronum
    {
        get
        {
            return _lblpronum;
        }
    }

    private void DoRegisterItem()
    {
        _lbltext = Util.Get<UILabel>(base.gameObject, "out_lbltext");
        _lblpronum = Util.Get<UILabel>(base.gameObject, "out_lblpronum");
    }

    private void Awake()
    {
        this.DoRegisterItem();
    }
}
