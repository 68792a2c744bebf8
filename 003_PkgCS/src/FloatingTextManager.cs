/*
 * Process-wide singleton that feeds FloatingText. PopText fetches the form from FormManager and
 * ignores null or empty lists. It parents the form under the target at the given offset with z of
 * -1000 and panel depth 10000, queues the strings and opens it. HideText closes the form from the
 * latest PopText, and FloatingText calls it once its queue drains.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using UnityEngine;

public class FloatingTextManager
{
    public static FloatingTextManager Instance
    {
        get
        {
            return MInstance;
        }
    }

    private static readonly FloatingTextManager MInstance = new FloatingTextManager();

    FloatingText _form;
    public void HideText()
    {
        if (_form != null)
        {
            _form.Close();
        }
    }

    public FloatingText GetFloatingText()
    {
        return (FloatingText)MonoSingleton<FormManager>.Instance().GetForm("FloatingText");
    }

    public void PopText(Transform target, Vector2 offset, List<string> text)
    {
        if (text == null || text.Count == 0)
        {
            return;
        }
        _form = GetFloatingText();
        _form.gameObject.transform.parent = target;
        _form.gameObject.transform.localPosition = new Vector3(offset.x, offset.y, -1000);
        _form.PushText(text);
        _form.gameObject.GetComponent<UIPanel>().depth = 10000;
        _form.Open();
    }
}
