/*
 * One GM command button. OnReset caches the bound GMData, shows the text input only when the row's
 * bHasInputValue is 1, and sets the button and default input text. A click builds the command from
 * the row's order text plus any typed value and sends it through Util.SendGM.
 */
using Assets.Scripts.Common;
using AssemblyCSharp;

using UnityEngine;

public class GMSlot : UIItemSlot
{
    private UILabel _lblBtn;
    private UIInput _input;
    private UILabel _lblInput;
    private GMData _gmData;

    void Awake()
    {
        _lblBtn = transform.Find("Label").GetComponent<UILabel>();
        _input = transform.Find("input").GetComponent<UIInput>();
        _lblInput = transform.Find("input/Label").GetComponent<UILabel>();

        UIEventListener.Get(gameObject).onClick = OnClickBtn;
    }

    protected override void OnReset()
    {
        base.OnReset();
        _gmData = GetItemData<GMData>();
        if (null == _gmData)
            return;
        _input.gameObject.SetActive(_gmData.config.bHasInputValue == 1);
        _lblBtn.text = StringUtility.UTF8BytesToString(_gmData.config.szBtnName);
        _lblInput.text = StringUtility.UTF8BytesToString(_gmData.config.szInputDefaultValue);
    }

    #region click handler
    private void OnClickBtn(GameObject btn)
    {
        // A row that was never bound to data ignores clicks.
        if (null == _gmData)
            return;

        string inputValue = null;
        if (_gmData.config.bHasInputValue == 1)//has input
        {
            inputValue = _input.value;
        }
        string orderMsg = StringUtility.UTF8BytesToString(_gmData.config.szOrderMsg);
        // A non-empty input is appended after one space, so order text X with input 5 sends "X 5".
        // An empty input, or a row without input, sends the order text alone.
        if (!string.IsNullOrEmpty(inputValue))
            orderMsg += " " + inputValue;

        AssemblyCSharp.Util.Inst.SendGM(orderMsg);
    }
    #endregion
}
