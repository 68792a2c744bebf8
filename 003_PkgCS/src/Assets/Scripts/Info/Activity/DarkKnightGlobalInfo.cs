/*
 * Plain data record of global settings: open days, reset time, duration, quit-gang punishment
 * period, monsters and items.
 */
using PkgCS;
using System;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class DarkKnightGlobalInfo
    {
        public String OpenDays;
        public String ResetTime;
        public Int32 Duration;  //持续时长
        public Int32 QuitGangPunishPeriod;
        public Int32 MonsterCount;
        public RESINFO.ForgeMonsterConfig[] MonsterList;
        public String[] ItemList;
    }
}
