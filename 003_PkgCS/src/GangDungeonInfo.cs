using Assets.Scripts.Common;

public class GangDungeonChapter : UIItemData
{
    public uint ChapterId = 0;              //章节id
    public uint DungeonId = 0;              //副本id
    public uint BeginTime = 0;              //章节解锁时间
}

public class GangDungeonFightInfo
{
    public uint DungeonId;                              //副本id
    public uint LevelId;                                //关卡id 
    public uint RemainChance;                           //剩余次数
    public uint TotalChance;                            //总次数
    public byte GroupMonsterCount;                      //怪物组
    public PkgCS.GangDungeonMonsterInfo[] MonInfo;      //怪物信息
    
    public GangDungeonFightInfo()
    {
        DungeonId = 0;
        LevelId = 0;
        GroupMonsterCount = 0;
        RemainChance = 0;
        TotalChance = 0;
        // Always 50 preset monster slots, each with its tag equal to its index and zero HP.
        MonInfo = new PkgCS.GangDungeonMonsterInfo[50];
        for (int i = 0; i < 50; i++)
        {
            MonInfo[i] = new PkgCS.GangDungeonMonsterInfo();
            MonInfo[i].wTag = (ushort)i;
            MonInfo[i].iHp = 0;
        }
    }

    /// <summary>
    /// Unlike the constructor, this leaves RemainChance and TotalChance unchanged, and it replaces
    /// the array instead of clearing it.
    /// </summary>
    public void Reset()
    {
        DungeonId = 0;
        LevelId = 0;
        GroupMonsterCount = 0;
        MonInfo = new PkgCS.GangDungeonMonsterInfo[50];
        for (int i = 0; i < 50; i++)
        {
            MonInfo[i] = new PkgCS.GangDungeonMonsterInfo();
            MonInfo[i].wTag = (ushort)i;
            MonInfo[i].iHp = 0;
        }
    }
}

public class GangDungeonTrophyInfo : UIItemData
{
    public uint ItemId = 0;                 //战利品id
    public uint ItemCount = 0;              //战利品数量
    public byte ApplicantCount = 0;         //申请者人数
    /// <summary>
    /// Fixed at 10 slots. ApplicantCount says how many slots are in use.
    /// </summary>
    public GangDungeonTrophyApplicant[] Applicants = new GangDungeonTrophyApplicant[10];  //申请者

    public GangDungeonTrophyInfo()
    {
        for (int i = 0; i < 10; i++)
        {
            Applicants[i] = new GangDungeonTrophyApplicant();
        }
    }
}

public class GangDungeonTrophyApplicant : UIItemData       //公会副本战利品申请者
{
    public string OpenId = "";                  //Id
    public string NickName = "";             //名字
    public string Potrait = "";         //头像
    public uint Level = 1;           //等级
}

public class GangMemberDungeonDamageInfo : UIItemData      
{
    public string NickName;                    //名字
    public string Potrait;                     //头像
    public ulong Damage = 0;                   //伤害
    public uint Level = 0;                    //等级
}

public class GangDungeonDamageRankPage         //公会副本排行
{
    public ulong MyDamage = 0;                                         //自己的伤害
    public byte MyRank = 0;                                            //自己的排名
    public byte Count = 0;                                             //排行表长度
    /// <summary>
    /// Fixed at 10 entries. Count says how many are valid, and unused entries still hold default
    /// objects.
    /// </summary>
    public GangMemberDungeonDamageInfo[] RankList = new GangMemberDungeonDamageInfo[10];    //副本排行

    public GangDungeonDamageRankPage()
    {
        for (int i = 0; i < 10; i++)
        {
            RankList[i] = new GangMemberDungeonDamageInfo();
        }
    }
}

public class GlobalGangDungeonDamageRankPage
{
    public byte Count = 0;                                             //排行表长度
    /// <summary>
    /// Fixed at 10 pre-made entries. Only the first Count are meaningful.
    /// </summary>
    public GangMemberDungeonDamageInfo[] RankList = new GangMemberDungeonDamageInfo[10];    //副本排行

    public GlobalGangDungeonDamageRankPage()
    {
        for (int i = 0; i < 10; i++)
        {
            RankList[i] = new GangMemberDungeonDamageInfo();
        }
    }
}

public class GlobalGangDungeonTopPage
{
    public PkgCS.GlobalGangDungeonFast FastGangInfo = new PkgCS.GlobalGangDungeonFast();      //最速通关
    public PkgCS.GlobalGangDungeonFirst FirstGangInfo = new PkgCS.GlobalGangDungeonFirst();  //最先通关
}

public class GangDungeonDamageInfo             //副本伤害排行
{
    public GangDungeonDamageRankPage GangDungeonRank;
    public GlobalGangDungeonDamageRankPage GlobalGangDungeonRank;
    public GlobalGangDungeonTopPage GlobalGangDungeonTop;
}

public class GangLootInfo : UIItemData          //公会掉落战利品
{
    public uint LootItemId;                     //物品Id
}
