using Assets.Scripts.Common;
using DG.Tweening;
using Elements;
using Assets.Scripts.GameSystem;
using Assets.Scripts.UI;
using GameCmd;
using Assets.Scripts.Framework.ResDataModule;
using RESSEASONSTAR;
/// <summary>
/// Serialized to JSON by LitJson as a chat message, so renaming these fields changes the message
/// format.
/// </summary>
public class FightLogShareData : UIItemData
{
    public string NameOfAtk;
    public string NameOfDef;
    public string FindUID;
}
