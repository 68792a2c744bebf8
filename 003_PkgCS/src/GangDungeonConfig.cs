/*
 * Holds one guild dungeon chapter setting from a RESINFO.ResGangDungeonConfig record. CopyFrom
 * copies the number fields directly and converts the name, ChapterDungeonId and icon through
 * StringUtility.UTF8BytesToString. It packs the ten numbered drop item fields into
 * ChapterDropItemId.
 */
using System.Collections.Generic;

public class GangDungeonConfig : UIItemData
{
    public uint ChapterId;
    public string ChapterName;
    /// <summary>
    /// Kept as a string, not a number, because it is read from a byte field of the record.
    /// </summary>
    public string ChapterDungeonId;
    public uint PreChapterId;
    public uint ChapterFirstDungeonId;
    public string ChapterIcon;
    public uint ChapterShutdownCooldown;
    public uint[] ChapterDropItemId = new uint[10];

    public void CopyFrom(RESINFO.ResGangDungeonConfig config)
    {
        ChapterId = config.dwChapterId;
        ChapterName = StringUtility.UTF8BytesToString(config.szChapterName);
        ChapterDungeonId = StringUtility.UTF8BytesToString(config.szChapterDungeonId);
        PreChapterId = config.dwPreChapterId;
        ChapterFirstDungeonId = config.dwChapterFirstDungeonId;
        ChapterIcon = StringUtility.UTF8BytesToString(config.szChapterIcon);
        ChapterShutdownCooldown = config.dwChapterShutdownCooldown;

        // Drop field N goes to index N-1, so dwChapterDropItemId10 becomes ChapterDropItemId[9].
        // All ten slots are written whatever their values, zeros included.
        ChapterDropItemId[0] = config.dwChapterDropItemId1;
        ChapterDropItemId[1] = config.dwChapterDropItemId2;
        ChapterDropItemId[2] = config.dwChapterDropItemId3;
        ChapterDropItemId[3] = config.dwChapterDropItemId4;
        ChapterDropItemId[4] = config.dwChapterDropItemId5;
        ChapterDropItemId[5] = config.dwChapterDropItemId6;
        ChapterDropItemId[6] = config.dwChapterDropItemId7;
        ChapterDropItemId[7] = config.dwChapterDropItemId8;
        ChapterDropItemId[8] = config.dwChapterDropItemId9;
        ChapterDropItemId[9] = config.dwChapterDropItemId10;
    }
}
