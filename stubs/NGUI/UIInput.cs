// Stand-in for NGUI: UIInput, an editable text value shown on its label, raising onChange and onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mValue;
    [SerializeField] protected string mDefaultText = "";

    // Shown on the label while the value is empty.
    public string defaultText
    {
        get { return mDefaultText; }
        set { mDefaultText = value ?? ""; if (label != null && string.IsNullOrEmpty(mValue)) label.text = mDefaultText; }
    }

    public string value
    {
        get { return mValue ?? ""; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (v == mValue) return;
            mValue = v;
            if (label != null) label.text = v.Length > 0 ? v : mDefaultText;
            Execute(onChange);
        }
    }

    void Execute(List<EventDelegate> list)
    {
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = null; }
    }
}
