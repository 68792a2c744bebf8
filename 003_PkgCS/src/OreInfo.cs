/*
 * Extends the base building panel with next-level ore stats: after the base setup it looks up the
 * config for Level + 1, hides the next-level panel and shows the max label when there is none, and
 * otherwise fills output and capacity with their bonus.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class OreInfo : BuildInfoEx
{
    public UILabel lbl_nextLevel = null;
    public UILabel lbl_outputvalue = null;
    public UILabel lbl_outputadd = null;
    public UILabel lbl_containvalue = null;
    public UILabel lbl_containadd = null;
    public UILabel lbl_max = null;
    public GameObject obj_next = null;

    public override void SetBuildInfo(BuildInfo info)
    {
        base.SetBuildInfo(info);
        if (info != null)
        {
            // A null result means the current level is the highest configured one.
            RESINFO.ResOreConfig config = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(info.Type, (ushort)(info.Level + 1));

            if (config == null)
            {
                obj_next.SetActive(false);
                lbl_max.gameObject.SetActive(true);
            }
            else
            {
                float rate = ResDataSingleton<OreMgr>.Instance().GetOreRate(info);
                obj_next.SetActive(true);
                lbl_max.gameObject.SetActive(false);
                lbl_nextLevel.text = (info.Level + 1).ToString();
                lbl_outputvalue.text = config.dwOutputNum.ToString();
                // The current rate is applied to the next level's base value and truncated; a zero
                // bonus leaves the label blank.
                int value = (int)((rate - 1f) * config.dwOutputNum);
                lbl_outputadd.text = value == 0 ? "" : string.Format("+{0}", value);
                lbl_containvalue.text = config.dwContainNum.ToString();
                value = (int)((rate - 1f) * config.dwContainNum);
                lbl_containadd.text = value == 0 ? "" : string.Format("+{0}", value);
            }
        }
    }
}
