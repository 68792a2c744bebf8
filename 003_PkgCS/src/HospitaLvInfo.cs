/*
 * Fills the clinic's upgrade panel from ClinicMgr's per-level configs. For each of three stats it
 * shows the current level's value and, where the next level's value is higher, the gain. Label
 * text uses NGUI colour tags: [RRGGBB] starts a colour and [-] ends it, so the current value shows
 * in white and the gain in green.
 */
using UnityEngine;

public class HospitaLvInfo : BuildInfoEx
{
    int infoIndex = 0;
    ushort bLevel;
    public override void SetBuildInfo(BuildInfo info)
    {
        bLevel = info.Level;
        // Shows info.Level + 1, so a clinic at level 3 displays 4.
        transform.FindChild("info/Level").GetComponent<UILabel>().text = "下一级 " + (info.Level + 1);
        RESINFO.ClinicConfig preConfig;
        RESINFO.ClinicConfig nextConfig = null;
        // The current level is assumed to exist in ClinicConfigList, since its config is read
        // without a null check; a missing next level shows no gain.
        SingleObj<ClinicMgr>.Inst.ClinicConfigList.TryGetValue(info.Level, out preConfig);
        // The cast wraps a level of 65535 to 0.
        SingleObj<ClinicMgr>.Inst.ClinicConfigList.TryGetValue((ushort)(info.Level + 1), out nextConfig);
        // When there is no next level, the current config is reused, so every difference is zero
        // and no green gain is appended.
        if (nextConfig == null) nextConfig = preConfig;
     

        string battleLimit = "[FFFFFF]" + preConfig.wArmyTeamNum + "[-]";
        // Example: 3 teams now and 5 next produces "[FFFFFF]3[-][00FF00]+2[-]". An equal or lower
        // next value leaves only the white current value.
        if (nextConfig.wArmyTeamNum > preConfig.wArmyTeamNum)
        {
            battleLimit = battleLimit + "[00FF00]+" + (nextConfig.wArmyTeamNum - preConfig.wArmyTeamNum) + "[-]";
        }
        transform.FindChild("info/battleLimit").GetComponent<UILabel>().text = battleLimit;

        string trainLimit = "[FFFFFF]" + preConfig.wNum + "[-]";
        if (nextConfig.wNum > preConfig.wNum)
        {
            trainLimit = trainLimit + "[00FF00]+" + (nextConfig.wNum - preConfig.wNum) + "[-]";
        }
        transform.FindChild("info/trainLimit").GetComponent<UILabel>().text = trainLimit;

        string trainSpeed = "[FFFFFF]" + preConfig.wAcc + "[-]";
        if (nextConfig.wAcc > preConfig.wAcc)
        {
            trainSpeed = trainSpeed + "[00FF00]+" + (nextConfig.wAcc - preConfig.wAcc) + "[-]";
        }
        transform.FindChild("info/trainSpeed").GetComponent<UILabel>().text = trainSpeed;

    }
}
