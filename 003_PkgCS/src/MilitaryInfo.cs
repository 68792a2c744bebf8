/*
 * Extends the shared building info panel with next-level details. If a BuildUpConfig exists for
 * level plus one, it shows that level and a formatted effect line; otherwise it hides the
 * next-level section and shows the max label.
 */
using UnityEngine;
using System;

public class MilitaryInfo : BuildInfoEx
{
    public UILabel lbl_nextLevel = null;
    public UILabel lbl_nextEffect = null;
    public UILabel lbl_max = null;
    public GameObject obj_next = null;

    //每种建筑的自有数据
    public override void SetBuildInfo(BuildInfo info)
    {
        base.SetBuildInfo(info);
        if (info != null)
        {
            // A missing config for level + 1 is taken to mean the building is at max level.
            RESINFO.BuildUpConfig cfg = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, (ushort)(info.Level + 1));
            if (cfg == null)
            {
                //max level 
                obj_next.SetActive(false);
                lbl_max.gameObject.SetActive(true);
            }
            else
            {
                obj_next.SetActive(true);
                lbl_max.gameObject.SetActive(false);
                //next level
                lbl_nextLevel.text = (info.Level + 1).ToString();
                lbl_nextEffect.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("营地可升{0}级"), (info.Level + 1));
            }
        }
    }
}
