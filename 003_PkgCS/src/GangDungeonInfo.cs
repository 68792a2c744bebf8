/*
 * Plain list item for one gang dungeon wave: index, chapter, wave and passed flag.
 */
using System.Collections.Generic;

public class GangDungeonInfo : UIItemData
{
    public uint Index;
    public uint ChapterId;
    public uint WaveId;
    public bool Passed;
}
