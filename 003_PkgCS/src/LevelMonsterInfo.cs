/*
 * Plain data holder for a level monster's level and UTF-8 byte texts.
 */
using UnityEngine;
public class LevelMonsterInfo : UIItemData
{
    public byte[] szIcon = null;
    public byte[] szName = null;
    public byte[] szFrame = null;
    public ushort wLevel;
    public byte[] szType = null;
    public byte[] szDesc = null;
}
