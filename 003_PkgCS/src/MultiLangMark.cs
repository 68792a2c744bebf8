/*
 * Replaces a UILabel's text with the localized string for Key, looked up through
 * MultiLangDataManager, at Start and on each later enable. The string goes to the owning UIInput's
 * defaultText when this label is that input's label, and to the label's text otherwise. An empty
 * lookup result leaves the text as it was.
 */
using UnityEngine;


[RequireComponent(typeof(UILabel))]
public class MultiLangMark : MonoBehaviour
{
    public string Key;
    private bool mStarted = false;

    public string value
    {
        set
        {
            if (string.IsNullOrEmpty(value)) { return; }

            UILabel lb = GetComponent<UILabel>();
            if (lb == null) return;
            var input = NGUITools.FindInParents<UIInput>(lb.gameObject);
            if (input != null && input.label == lb)
            {
                input.defaultText = value;
            }
            else
            {
                lb.text = value;
            }

            if (!Application.isPlaying) NGUITools.SetDirty(lb);
        }
    }

    void OnEnable()
    {
        if (!Application.isPlaying) { return; }
        // The first OnEnable comes before Start, so it is skipped and Start does the first lookup.
        if (mStarted)
        {
            OnLocalize();
        }
    }

    void Start()
    {
        if (!Application.isPlaying) { return; }

        mStarted = true;
        OnLocalize();
    }

    void OnLocalize()
    {
        // With no Key set, the label's current text becomes the key.
        if (string.IsNullOrEmpty(Key))
        {
            //获得自是的key名称
            UILabel lb = GetComponent<UILabel>();
            if (lb != null)
            {
                Key = lb.text;
            }
        }
        if (!string.IsNullOrEmpty(Key))
        {
            value = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(Key);
        }
    }
}
