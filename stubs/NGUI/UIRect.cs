// Stand-in for NGUI: UIRect, the common base of widgets and panels (their place in the UI hierarchy).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    // The nearest widget or panel above this one.
    public UIRect parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                UIRect r = t.GetComponent<UIRect>();
                if (r != null) return r;
            }
            return null;
        }
    }
}
