/*
 * List slot that shows a gather time. Awake finds the out_lblTime label under the slot. Each
 * OnReset reads the slot's GatherTimeData and writes its GaterTime, formatted by Util.FormatTime.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

public class GatherTimeSlot : UIItemSlot
{
    private void DoRegisterItem()
    {
		_lblTime = Util.Get<UILabel>(gameObject, "out_lblTime");
    }

	#region UI specific code. Don't modify manually! Generated from UIItemRegister
    private UILabel _lblTime;
    public UILabel lblTime { get { return _lblTime; } }
	#endregion

    private GatherTimeData _gatherData;

    private void Awake()
    {
        DoRegisterItem();
    }

    protected override void OnReset()
    {
        base.OnReset();

        _gatherData = GetItemData<GatherTimeData>();
        // With no data the label keeps whatever text it showed before.
        if (_gatherData == null)
            return;

        lblTime.text = Util.FormatTime(_gatherData.GaterTime);
    }
}
