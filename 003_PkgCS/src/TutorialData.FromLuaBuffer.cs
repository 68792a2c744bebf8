/*
 * Holds one tutorial step's settings as public fields, and fills them from a RESINFO ResTutorial
 * record.
 */
using RESINFO;
// 单条数据接口
public class TutorialData {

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

    public int showMask;  //表示一个教程是否显示遮罩。如果为0则不显示。
    /// <summary>
    /// CopyFrom assigns all seventeen fields from the members of resInfo that have the same names.
    /// No value from an earlier call survives, and a null resInfo throws at the first read.
    /// </summary>
    public void CopyFrom(ResTutorial resInfo)
    {
        id = resInfo.id;
        nextId = resInfo.nextId;
        command = resInfo.command;
        desc = resInfo.desc;

        offsetX = resInfo.offsetX;
        offsetY = resInfo.offsetY;

        hint = resInfo.hint;
        interupt = resInfo.interupt;
        recoverId = resInfo.recoverId;
        free = resInfo.free;

        delay = resInfo.delay;
        excommand = resInfo.excommand;

        frozen = resInfo.frozen;
        sync = resInfo.sync;
        audioActive = resInfo.audioActive;
        audioName = resInfo.audioName;
        showMask = resInfo.showMask;
    }
}
