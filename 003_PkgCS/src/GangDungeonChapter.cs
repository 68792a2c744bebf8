/*
 * Plain chapter data with no behaviour; every field starts at 0.
 */
using Assets.Scripts.Common;

public class GangDungeonChapter : UIItemData
{
    public uint ChapterId = 0;              //章节id
    public uint DungeonId = 0;              //副本id
    public uint BeginTime = 0;              //章节解锁时间
}
