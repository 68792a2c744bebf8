/*
 * Builds the skill, passive skill and buff tables from their .bin files through ResDataModule and
 * rebuilds each one whenever that file's update callback fires. Each OnDataUpdated handler reads
 * its file with GetTdrData and passes itself as the callback, so the first call registers it; a
 * later ResDataModule.UpdateTdrData call for that file name runs the handler again. The
 * constructor runs all three handlers once with null, which both loads the tables and makes those
 * registrations. ResLabelFormatCryptoInfo copies a ResLabelFormatData record field by field.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class ResLabelFormatCryptoInfo
{
    public uint dwID;
    public byte bBold;
    public ushort wSize;
    public byte bGradient;
    public ushort wEffectType;
    public ResColorData[] astColors;
    public byte bFollow;
    public byte bShowBg;
    public uint dwDuration;
    public uint dwMoveDistance;
    public byte bStartTweenType;
    public uint dwStartDuration;
    public uint dwStartMoveDistance;
    public float fStartScaleForm;
    public float fStartScaleTo;
    public uint dwStayTimes;
    public byte bOverflow;
    public ushort wWidth;
    public byte bAlignment;
    public ushort wDepth;

    /// <summary>
    /// Each field is copied by value, except astColors, which is an array: the new object shares
    /// the same array as the source record.
    /// </summary>
    public ResLabelFormatCryptoInfo(ResLabelFormatData contig)
    {
        this.dwID = contig.dwID;
        this.bBold = contig.bBold;
        this.wSize = contig.wSize;
        this.bGradient = contig.bGradient;
        this.wEffectType = contig.wEffectType;
        this.astColors = contig.astColors;
        this.bFollow = contig.bFollow;
        this.bShowBg = contig.bShowBg;
        this.dwDuration = contig.dwDuration;
        this.dwMoveDistance = contig.dwMoveDistance;
        this.bStartTweenType =contig.bStartTweenType;
        this.dwStartDuration =contig.dwStartDuration;
        this.dwStartMoveDistance = contig.dwStartMoveDistance;
        this.fStartScaleForm = contig.fStartScaleForm;
        this.fStartScaleTo = contig.fStartScaleTo;
        this.dwStayTimes = contig.dwStayTimes;
        this.bOverflow = contig.bOverflow;
        this.wWidth = contig.wWidth;
        this.bAlignment = contig.bAlignment;
        this.wDepth = contig.wDepth;
    }
}
namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// 这个类的功能就是临时先在UI的配置路径下面写一个类，写法和Framework/Data下面的类似，但是支持所有运行模式都是可更新的，也就是TDR暂时没有去支持可更。
    /// 
    /// 之后所有可更的配置和DirectConfig都写在这个类，后续这个类的功能改为DirectConfigmanager
    /// </summary>
    public class SceneConfigManager : ResDataSingleton<SceneConfigManager>
    {
        #region 属性

        private SkillTableCrypto skillTable;
        public SkillTableCrypto SkillTable
        {
            get { return this.skillTable; }
            set { this.skillTable = value; }
        }

        private PassiveSkillTableCrypto passiveSkillTable;
        public PassiveSkillTableCrypto PassiveSkillTable
        {
            get { return this.passiveSkillTable; }
            set { this.passiveSkillTable = value; }
        }

        private StatusData statusData;
        public StatusData StatusData
        {
            get { return this.statusData; }
            set { this.statusData = value; }
        }
        #endregion


        public SceneConfigManager()
        {
            // Passing null is enough because each handler reads its file itself and does not use
            // the bytes it is given.
            OnDataUpdated_ResActiveSkillData(null);
            OnDataUpdated_ResPassiveSkillData(null);
            OnDataUpdated_ResBuffData(null);
        }


        public void OnDataUpdated_ResActiveSkillData(byte[] inData)
        {
            // Registers this handler for ActiveSkillData.bin on the first call only; later calls
            // find the name already registered and leave it unchanged.
            ResActiveSkillData[] resActiveSkillDatum = ResDataModule.Instance().GetTdrData<ResActiveSkillData>("ActiveSkillData.bin", OnDataUpdated_ResActiveSkillData);
            // A new table object is created on every update, so code holding the old SkillTable
            // reference keeps seeing the old data.
            SkillTable = new SkillTableCrypto();
            SkillTable.CopyFrom(resActiveSkillDatum);
        }

        public void OnDataUpdated_ResPassiveSkillData(byte[] inData)
        {
            // Same pattern as the active skill handler, applied to PassiveSkillData.bin.
            ResPassiveSkillData[] info = ResDataModule.Instance().GetTdrData<ResPassiveSkillData>("PassiveSkillData.bin", OnDataUpdated_ResPassiveSkillData);
            PassiveSkillTable = new PassiveSkillTableCrypto();
            PassiveSkillTable.CopyFrom(info);
        }

        public void OnDataUpdated_ResBuffData(byte[] inData)
        {
            // Same pattern, for BuffData.bin; the result goes into a new StatusData.
            ResBuffData[] info = ResDataModule.Instance().GetTdrData<ResBuffData>("BuffData.bin", OnDataUpdated_ResBuffData);
            this.StatusData = new StatusData();
            this.StatusData.CopyFrom(info);
        }
    }
}
