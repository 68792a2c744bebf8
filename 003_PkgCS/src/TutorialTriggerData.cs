/*
 * Holds one tutorial trigger row as plain fields: CopyFrom fills every field from a
 * ResTutorialTrigger config record, and TutorialTriggerDataWrap lets Lua scripts read them.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;


public class TutorialTriggerData
{
    public uint id;
    public uint groupId;
    public uint flagId;
    public uint triggerType;
    public int triggerValue;
    public int condition;
    public uint tutorialId;
    public string command;
    public uint delay;
    public uint active;
    public string description;

    public void CopyFrom(RESINFO.ResTutorialTrigger config)
    {
        id = config.dwId;
        groupId = config.dwGroupId;
        flagId = config.dwFlagId;
        triggerType = config.dwTriggerType;
        triggerValue = config.iTriggerValue;
        condition = config.iCondition;
        tutorialId = config.dwTutorialId;
        // The config stores text as UTF-8 byte arrays, so command and description are decoded here
        // once and readers get ordinary strings.
        command = StringUtility.UTF8BytesToString(config.szCommand);
        delay = config.dwDelay;
        active = config.dwActive;
        description = StringUtility.UTF8BytesToString(config.szDescription);
    }
}
