/*
 * A trophy with up to ten applicants. The constructor fills all ten Applicants slots with blank
 * entries, while ApplicantCount starts at 0.
 */
using Assets.Scripts.Common;

public class GangDungeonTrophyInfo : UIItemData
{
    public uint ItemId = 0;                 //战利品id
    public uint ItemCount = 0;              //战利品数量
    public byte ApplicantCount = 0;         //申请者人数
    public GangDungeonTrophyApplicant[] Applicants = new GangDungeonTrophyApplicant[10];  //申请者

    public GangDungeonTrophyInfo()
    {
        for (int i = 0; i < 10; i++)
        {
            Applicants[i] = new GangDungeonTrophyApplicant();
        }
    }
}
