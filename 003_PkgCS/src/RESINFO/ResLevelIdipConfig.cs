/*
 * Holds one flat record of numeric level settings and moves it to and from TDR buffers. The record
 * is a ushort key, a byte, a three-element ushort array, and a run of int, float and long values.
 * The byte[] overloads of pack, unpack and load check their arguments, wrap the array in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads write or read
 * every field in declaration order and stop at the first error the buffer reports. load reads the
 * same sequence as unpack but first calls disableEndian on the read buffer. visualize renders each
 * field by name, and getSizeInfo reports that this record carries no size information.
 */
using System;
using tsf4g_tdr_csharp;

/*
 *标签：“ResLevelGroup”;
 *描述：“IDIP脚本配置增加配置：ResLevelIdipConfig.tdr”;
 *id: 1006;
 *version: 0;
 *base version: 1;
 *cutver: 1;
 *cutver_md5: "3250140cafa68c0d57a2d20dc0ccaa95";
*/


namespace RESINFO
{
    /// <summary>
    /// All data lives in public mutable fields, which unpack and load assign directly as they read.
    /// A read that fails partway therefore leaves the fields already read holding new values and
    /// the rest holding whatever they held before. The wire layout is simply the field sequence
    /// used in pack, unpack and load. Those three method bodies must stay in step with each other
    /// and with any stream already produced; inserting, removing or reordering one field in only
    /// one of them shifts every later value.
    /// </summary>
    public class ResLevelIdipConfig : tsf4g_csharp_interface
    {
        //
        // tagResLevelIdipConfig结构
        //
        // [BASEVERSION 1](CURRENT-VERSION 1)
        //T_ResLevelIdipConfig
        //CTdrMacroPair: VERSION=0
        //CTdrMacroPair: STATICSTRBUFSIZE=128
        public ushort wLevelId;                          //<metalib tagname="wLevelId" type="UINT16" desc="关卡ID" key="true" />
        /// <summary>
        /// Stored as a single unsigned byte, so only 0 to 255 fit. visualize prints it as two hex
        /// digits, for example 12 as 0x0c.
        /// </summary>
        public byte bLevelDifficult;                     //<metalib tagname="bLevelDifficult" type="UCHAR" desc="糖葫芦关卡难度" />
        /// <summary>
        /// The length is fixed at three by the loops in pack, unpack, load and visualize, not by
        /// the array itself. Replacing it with a shorter array or null makes those loops throw
        /// instead of returning a TDR error code. Elements past the third are never written or
        /// read.
        /// </summary>
        public ushort[] LevelTaskId;                     //<metalib tagname="LevelTaskId" type="UINT16" count="3" desc="关卡对应任务id" />
        /// <summary>
        /// From here the record is mostly 32-bit signed integers. Each one is written and read with
        /// writeInt32 and readInt32 at its position in the sequence.
        /// </summary>
        public Int32 iSvrRoundWave;                      //<metalib tagname="iSvrRoundWave" type="INT" desc="服务器端关卡波数" />
        public Int32 iSvrMapBarrierGoldTotal;            //<metalib tagname="iSvrMapBarrierGoldTotal" type="INT" desc="地形障碍物总玉米" />
        public Int32 iSvrRoundMonsterCount;              //<metalib tagname="iSvrRoundMonsterCount" type="INT" desc="每波怪物的数量" />
        /// <summary>
        /// The paired Max and Min fields are stored independently. Nothing in this class checks
        /// that a Max is at least its Min, and none of the methods here compares or swaps them.
        /// </summary>
        public Int32 iSvrMonsterAtkMax;                  //<metalib tagname="iSvrMonsterAtkMax" type="INT" desc="怪物攻击力上限" />
        public Int32 iSvrMonsterAtkMin;                  //<metalib tagname="iSvrMonsterAtkMin" type="INT" desc="怪物攻击力下限" />
        /// <summary>
        /// The four speed fields are the only floats in the record. They go through writeFloat and
        /// readFloat and are printed with the general {0:g} format.
        /// </summary>
        public float fSvrMonsterSpeedMax;                //<metalib tagname="fSvrMonsterSpeedMax" type="FLOAT" desc="怪物速度上限" />
        public float fSvrMonsterSpeedMin;                //<metalib tagname="fSvrMonsterSpeedMin" type="FLOAT" desc="怪物速度下限" />
        public Int32 iSvrMonsterHpMax;                   //<metalib tagname="iSvrMonsterHpMax" type="INT" desc="怪物血量上限" />
        public Int32 iSvrMonsterHpMin;                   //<metalib tagname="iSvrMonsterHpMin" type="INT" desc="怪物血量下限" />
        public Int32 iSvrMonsterBattlePointMax;          //<metalib tagname="iSvrMonsterBattlePointMax" type="INT" desc="怪物战力上限" />
        public Int32 iSvrMonsterBattlePointMin;          //<metalib tagname="iSvrMonsterBattlePointMin" type="INT" desc="怪物战力下限" />
        public Int32 iSvrMonsterAttackIntervalMax;       //<metalib tagname="iSvrMonsterAttackIntervalMax" type="INT" desc="怪物攻击间隔上限" />
        public Int32 iSvrMonsterAttackIntervalMin;       //<metalib tagname="iSvrMonsterAttackIntervalMin" type="INT" desc="怪物攻击间隔下限" />
        public Int32 iSvrMonsterHpTotal;                 //<metalib tagname="iSvrMonsterHpTotal" type="INT" desc="怪物血量总值" />
        /// <summary>
        /// A 64-bit value packed right after iSvrMonsterHpTotal. The two are serialised separately,
        /// and nothing here derives one from the other or keeps them consistent.
        /// </summary>
        public Int64 llSvrMonsterHpTotal_Int64;          //<metalib tagname="llSvrMonsterHpTotal_Int64" type="INT64" desc="i32DoubleMonsterPlayLevel是否为0" />
        public Int32 iSvrMonsterGoldTotal;               //<metalib tagname="iSvrMonsterGoldTotal" type="INT" desc="怪物总玉米" />
        public Int32 iSvrRoundBossCount;                 //<metalib tagname="iSvrRoundBossCount" type="INT" desc="每波boss数量" />
        public Int32 iSvrBossAtkMax;                     //<metalib tagname="iSvrBossAtkMax" type="INT" desc="BOSS攻击力上限" />
        public Int32 iSvrBossAtkMin;                     //<metalib tagname="iSvrBossAtkMin" type="INT" desc="BOSS攻击力下限" />
        public float fSvrBossSpeedMax;                   //<metalib tagname="fSvrBossSpeedMax" type="FLOAT" desc="BOSS速度上限" />
        public float fSvrBossSpeedMin;                   //<metalib tagname="fSvrBossSpeedMin" type="FLOAT" desc="BOSS速度下限" />
        public Int32 iSvrBossHpMax;                      //<metalib tagname="iSvrBossHpMax" type="INT" desc="BOSS血量上限" />
        public Int32 iSvrBossHpMin;                      //<metalib tagname="iSvrBossHpMin" type="INT" desc="BOSS血量下限" />
        public Int32 iSvrBossBattlePointMax;             //<metalib tagname="iSvrBossBattlePointMax" type="INT" desc="BOSS战力上限" />
        public Int32 iSvrBossBattlePointMin;             //<metalib tagname="iSvrBossBattlePointMin" type="INT" desc="BOSS战力下限" />
        public Int32 iSvrBossAttackIntervalMax;          //<metalib tagname="iSvrBossAttackIntervalMax" type="INT" desc="BOSS攻击间隔上限" />
        public Int32 iSvrBossAttackIntervalMin;          //<metalib tagname="iSvrBossAttackIntervalMin" type="INT" desc="BOSS攻击间隔下限" />
        public Int32 iSvrBossHpTotal;                    //<metalib tagname="iSvrBossHpTotal" type="INT" desc="Boss血量总值" />
        /// <summary>
        /// Like the monster pair above, this 64-bit value is serialised independently of
        /// iSvrBossHpTotal, immediately after it.
        /// </summary>
        public Int64 llSvrBossHpTotal_Int64;             //<metalib tagname="llSvrBossHpTotal_Int64" type="INT64" desc="llSvrBossHpTotal是否为0" />
        public Int32 iSvrBossGoldTotal;                  //<metalib tagname="iSvrBossGoldTotal" type="INT" desc="Boss总玉米" />
        /// <summary>
        /// The last two ints close the record. Adding up the field types gives the length of one
        /// packed record: 2 + 1 + 3×2 + 26×4 + 4×4 + 2×8 = 145 bytes.
        /// </summary>
        public Int32 iSrvMinSuccessTime;                 //<metalib tagname="iSrvMinSuccessTime" type="INT" desc="玩家250LV关卡最低完成时间,秒" />
        public Int32 iSrLevelStartMoney;                 //<metalib tagname="iSrLevelStartMoney" type="INT" desc="玩家每个关卡开始给的玉米数" />


        /// <summary>
        /// Only the array needs allocating. Every numeric field starts at its default of zero, so a
        /// fresh instance packs as 145 bytes of zero-valued fields.
        /// </summary>
        public ResLevelIdipConfig()
        {
            // The array must exist before unpack or load runs, because those methods read into
            // LevelTaskId[i] in place rather than creating a new array.
            LevelTaskId = new ushort[3];
        }

        //
        // TDR Metalib Information of tagResLevelIdipConfig
        //
        public static readonly uint  BASEVERSION = 1;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. The cutVer handling in pack, unpack and load
        /// compares against these two values, so changing either one changes which cutVer values
        /// are accepted.
        /// </summary>
        public static readonly uint  CURRVERSION = 1;


        //
        // allocate a new structure and initialize it.
        //
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        //
        // pack the host structure into a TDR stream.
        //
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint  cutVer)
        {
            // Rejects a null or empty array and a size larger than the array before any buffer is
            // built. For example, a 200-byte array with size 145 passes, and the same array with
            // size 300 returns TDR_ERR_INVALID_PARAMETER.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // The array and size go into a TdrWriteBuf, and the field writing itself happens in
            // the buffer overload below.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // cutVer is forwarded unchanged; the buffer overload normalises and checks it.
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize are only updated when every field was written. On any error the
            // caller's usedSize keeps its previous value, and whatever the buffer received before
            // the failure is not reported as used.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                // The caller's reference is set to the buffer's begin pointer, so after success it
                // refers to the array holding the packed bytes.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //
        // pack the host structure into destBuf.
        //
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint  cutVer)
        {
            // iRet carries the result of the last write. The method returns it as soon as it is
            // not TDR_NO_ERROR, so the error code seen by the caller always belongs to the field
            // that failed.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means "current". For example, 0 becomes 1,
            // 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            // With both constants at 1, the normalised cutVer is never below BASEVERSION, so every
            // input passes this check. The version value has no further effect, because every
            // field is written regardless of it.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION; 
            }
            // Writing starts with the key and follows declaration order. If a write fails, the
            // method returns at once and the bytes already written stay in destBuf.
            iRet = destBuf.writeUInt16(wLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bLevelDifficult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The count of three matches the constructor's allocation. Each element is written as
            // its own UInt16, with no length prefix, so a reader must also assume exactly three.
            for ( int i = 0; i < 3; i++){
                iRet = destBuf.writeUInt16( LevelTaskId[i] );
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            iRet = destBuf.writeInt32(iSvrRoundWave);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMapBarrierGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrRoundMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The two monster speeds are written between the attack pair and the HP pair. This
            // matches the read order in unpack and load.
            iRet = destBuf.writeFloat(fSvrMonsterSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeFloat(fSvrMonsterSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // This 8-byte field sits between two 4-byte ones. A reader that skipped it or read it
            // as 32-bit would misread every value after it.
            iRet = destBuf.writeInt64(llSvrMonsterHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrMonsterGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrRoundBossCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeFloat(fSvrBossSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeFloat(fSvrBossSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt64(llSvrBossHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSvrBossGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSrvMinSuccessTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The final field. Reaching the return below means every write reported TDR_NO_ERROR,
            // so iRet is TDR_NO_ERROR there.
            iRet = destBuf.writeInt32(iSrLevelStartMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        //
        // unpack the stream into the host structure.
        //
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint  cutVer)
        {
            // Performs the same argument check as pack, so a bad array or size returns before any
            // field is touched.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // Wraps the caller's array for reading. size bounds the bytes handed to the reader, as
            // in the check above.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is written whether or not unpacking succeeded. After a failure
            // it gives the read position reached, not the length of a complete record.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        //
        // unpack the host structure from srcBuf.
        //
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint  cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Applies the same cutVer normalisation as pack: 0 or a value above 1 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION; 
            }
            // Fields are assigned one by one as they are read. A failure on any field returns with
            // the earlier fields already overwritten, so callers that need all-or-nothing
            // behaviour must unpack into a separate instance.
            iRet = srcBuf.readUInt16(ref wLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bLevelDifficult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            for ( int i = 0; i < 3; i++){
                // Reads straight into the existing array slots, which is why LevelTaskId must
                // already hold at least three elements.
                iRet = srcBuf.readUInt16(ref LevelTaskId[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            iRet = srcBuf.readInt32(ref iSvrRoundWave);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMapBarrierGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrRoundMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrMonsterSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrMonsterSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // This is an 8-byte read, matching the writeInt64 in pack. The byte and int fields
            // keep their own widths, so the widths here must stay identical to those in pack.
            iRet = srcBuf.readInt64(ref llSvrMonsterHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrRoundBossCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrBossSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrBossSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt64(ref llSvrBossHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSrvMinSuccessTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The last read. A stream shorter than the full record fails here or earlier and
            // returns the buffer's error.
            iRet = srcBuf.readInt32(ref iSrLevelStartMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        //
        // load the host structure from TDR endian transparent stream.
        //
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint  cutVer)
        {
            // Performs the same argument check and buffer wrapping as unpack; only the buffer
            // overload it calls differs.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            // As with unpack, usedSize is reported even when load fails partway.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        //
        // load the host structure from the external source stream srcBuf.
        //
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint  cutVer)
        {
            // Turning off the buffer's endian handling is the one step that separates load from
            // unpack. Everything after it, including the version handling and the field order and
            // widths, is identical.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Applies the same cutVer normalisation and base-version check as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION; 
            }
            // From here the read sequence mirrors unpack line for line. A change to the field list
            // has to be made in both methods and in pack.
            iRet = srcBuf.readUInt16(ref wLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bLevelDifficult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            for ( int i = 0; i < 3; i++){
                // Fills the existing three-element array in place, as unpack does.
                iRet = srcBuf.readUInt16(ref LevelTaskId[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            iRet = srcBuf.readInt32(ref iSvrRoundWave);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMapBarrierGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrRoundMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrMonsterSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrMonsterSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt64(ref llSvrMonsterHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrMonsterGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrRoundBossCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrBossSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fSvrBossSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt64(ref llSvrBossHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSvrBossGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSrvMinSuccessTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Ends on the same final field as pack and unpack, so all three consume the same
            // number of bytes for a complete record.
            iRet = srcBuf.readInt32(ref iSrLevelStartMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        //
        // visualize the host structure into a printable string.
        //
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            // A fresh TdrVisualBuf collects the text. The caller's string is replaced with its
            // contents afterwards, even if a print step failed.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            // On failure, buffer receives whatever text was produced before the failing step.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        //
        // visualize the host structure into a printable string.
        //
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each scalar is printed through printVariable with its bracketed name, the caller's
            // indent and separator, and a format string. Integers use {0:d}.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelId]", "{0:d}", wLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The byte is printed in hex, not decimal, so a value of 255 appears as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelDifficult]", "0x{0:x2}", bLevelDifficult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // printArray prints the array's label and element count. The elements themselves are
            // appended by the loop below.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[LevelTaskId]", 3L);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Each element is appended with a leading space. For example, {101, 0, 7} yields " 101
            // 0 7".
            for (int i = 0; i < 3; ++i) {
                iRet = destBuf.sprintf(" {0:d}", LevelTaskId[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            // The separator is appended here because the elements are printed with plain sprintf
            // calls, which do not add one after the array.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrRoundWave]", "{0:d}", iSvrRoundWave);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMapBarrierGoldTotal]", "{0:d}", iSvrMapBarrierGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrRoundMonsterCount]", "{0:d}", iSvrRoundMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterAtkMax]", "{0:d}", iSvrMonsterAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterAtkMin]", "{0:d}", iSvrMonsterAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Floats use the general {0:g} format rather than {0:d}, which applies only to
            // integral types.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrMonsterSpeedMax]", "{0:g}", fSvrMonsterSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrMonsterSpeedMin]", "{0:g}", fSvrMonsterSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterHpMax]", "{0:d}", iSvrMonsterHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterHpMin]", "{0:d}", iSvrMonsterHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterBattlePointMax]", "{0:d}", iSvrMonsterBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterBattlePointMin]", "{0:d}", iSvrMonsterBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterAttackIntervalMax]", "{0:d}", iSvrMonsterAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterAttackIntervalMin]", "{0:d}", iSvrMonsterAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterHpTotal]", "{0:d}", iSvrMonsterHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The 64-bit fields also use {0:d}, which formats long values in full decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSvrMonsterHpTotal_Int64]", "{0:d}", llSvrMonsterHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrMonsterGoldTotal]", "{0:d}", iSvrMonsterGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrRoundBossCount]", "{0:d}", iSvrRoundBossCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossAtkMax]", "{0:d}", iSvrBossAtkMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossAtkMin]", "{0:d}", iSvrBossAtkMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrBossSpeedMax]", "{0:g}", fSvrBossSpeedMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrBossSpeedMin]", "{0:g}", fSvrBossSpeedMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossHpMax]", "{0:d}", iSvrBossHpMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossHpMin]", "{0:d}", iSvrBossHpMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossBattlePointMax]", "{0:d}", iSvrBossBattlePointMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossBattlePointMin]", "{0:d}", iSvrBossBattlePointMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossAttackIntervalMax]", "{0:d}", iSvrBossAttackIntervalMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossAttackIntervalMin]", "{0:d}", iSvrBossAttackIntervalMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossHpTotal]", "{0:d}", iSvrBossHpTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSvrBossHpTotal_Int64]", "{0:d}", llSvrBossHpTotal_Int64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrBossGoldTotal]", "{0:d}", iSvrBossGoldTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrvMinSuccessTime]", "{0:d}", iSrvMinSuccessTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The final field printed. The output therefore lists every field, in the same order
            // as the packed layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrLevelStartMoney]", "{0:d}", iSrLevelStartMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        //
        // get the sizeinfo from a packed buffer.
        //
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Performs the same argument check as the other byte[] overloads, so a bad array or
            // size returns TDR_ERR_INVALID_PARAMETER before the buffer overload is reached.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // The result is passed straight through from the buffer overload, which decides the
            // outcome for any valid arguments.
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        } 

        //
        // get the sizeinfo from a packed buffer srcBuf.
        //
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_NO_SIZEINFO for every input without reading srcBuf or writing
            // sizeInfo. Valid arguments to the byte[] overload therefore also end with this code,
            // and sizeInfo keeps the caller's value.
            return TdrError.ErrorType.TDR_ERR_NO_SIZEINFO;
        }

    }
}
