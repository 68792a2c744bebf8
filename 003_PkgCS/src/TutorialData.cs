/*
 * Holds one tutorial step's settings as plain public fields. CopyFrom fills every field from a
 * RESINFO.ResTutorial record. The dw- and i-prefixed members are copied directly, and the five
 * sz-prefixed members are passed through StringUtility.UTF8BytesToString to become the string
 * fields.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;

public class TutorialData
{
    public uint id;
    public uint nextId;
    public string command;
    public string desc;
    public int offsetX;
    public int offsetY;
    public string hint;
    public uint interupt;
    public uint recoverId;
    public uint free;
    public uint delay;
    public string excommand;
    public uint frozen;
    public uint sync;
    public uint audioActive;
    public string audioName;
    public int showMask;

    /// <summary>
    /// Overwrites all seventeen fields on every call, so reusing an instance leaves nothing from
    /// the previous record. A null config throws at the first member read.
    /// </summary>
    public void CopyFrom(RESINFO.ResTutorial config)
    {
        id = config.dwId;
        nextId = config.dwNextId;
        command = StringUtility.UTF8BytesToString(config.szCommand);
        desc = StringUtility.UTF8BytesToString(config.szDesc);
        offsetX = config.iOffsetX;
        offsetY = config.iOffsetY;
        hint = StringUtility.UTF8BytesToString(config.szHint);
        interupt = config.dwInterupt;
        recoverId = config.dwRecoverId;
        free = config.dwFree;
        delay = config.dwDelay;
        excommand = StringUtility.UTF8BytesToString(config.szExcommand);
        frozen = config.dwFrozen;
        sync = config.dwSync;
        audioActive = config.dwAudioActive;
        audioName = StringUtility.UTF8BytesToString(config.szAudioName);
        showMask = config.iShowMask;
    }
}
