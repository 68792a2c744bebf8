/*
 * Carries the attacker name, defender name and lookup id of a shared fight log, which the log form
 * serializes to JSON for chat.
 */
using Assets.Scripts.Common;
using DG.Tweening;
using Assets.Scripts.GameSystem;
using Assets.Scripts.UI;
using Assets.Scripts.Framework.ResDataModule;
public class FightLogShareData : UIItemData
{
    public string NameOfAtk;
    public string NameOfDef;
    public string FindUID;
}
