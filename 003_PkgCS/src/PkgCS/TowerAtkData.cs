/*
 * Converts one tower-attack record between its fields and TDR byte streams: pack writes it, unpack
 * reads it back with the default network-order handling, and load reads a host-order image with
 * endian conversion disabled. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and hands off to the buffer overload. That overload walks the fields in one fixed
 * order that writer and reader must share. A cut version, where 0 or anything above CURRVERSION
 * means 123, decides which trailing fields are present, and readers zero or construct() the absent
 * ones. visualize renders the fields as indented text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // ----------------------------------------
    // TowerAtkData 版本信息
    //                  Base版本 = 1.0.0.0
    //                  Curr版本 = 1.0.0.123
    //           VERSION_bAttackGroup版本 = 1.0.0.120
    // VERSION_bDamageBuffDataCnt版本 = 1.0.0.66
    // VERSION_astDamageBuffData版本 = 1.0.0.66
    //         VERSION_stAtkDetail版本 = 1.0.0.83
    //     VERSION_wTowerCardEnhanceLevel版本 = 1.0.0.123
    // VERSION_wTowerCardEquipmentState版本 = 1.0.0.123
    //           VERSION_wTowerCardLv版本 = 1.0.0.123
    //        VERSION_wTowerCardStar版本 = 1.0.0.123
    //    VERSION_wTowerCardStrength版本 = 1.0.0.123
    // ----------------------------------------
    public class TowerAtkData : tsf4g_csharp_interface
    {
        // 1
        public static readonly uint BASEVERSION = 1;
        // 123
        public static readonly uint CURRVERSION = 123;
        // 66
        public static readonly uint VERSION_bDamageBuffDataCnt = 66;
        // 66
        public static readonly uint VERSION_astDamageBuffData = 66;
        // 83
        public static readonly uint VERSION_stAtkDetail = 83;
        // 120
        public static readonly uint VERSION_bAttackGroup = 120;
        // 123
        public static readonly uint VERSION_wTowerCardStar = 123;
        // 123
        public static readonly uint VERSION_wTowerCardStrength = 123;
        // 123
        public static readonly uint VERSION_wTowerCardEnhanceLevel = 123;
        // 123
        public static readonly uint VERSION_wTowerCardEquipmentState = 123;
        // 123
        public static readonly uint VERSION_wTowerCardLv = 123;

        //  攻塔ID
        public ushort wID;
        //  攻塔等级
        public ushort wLevel;
        //  暴击等级
        public ushort wCritLevel;
        //  召唤怪物ID
        public ushort wMonsterID;
        //  是否召唤怪物，0表示否，1表示是
        public byte bSummonMonster;
        //  攻塔伤害
        public uint dwHurtValue;
        //  攻塔buff count
        public byte bAttackBuffDataCnt;
        //  攻塔buff
        public BufData[] astAttackBuffData;
        //  被攻击buff count
        public byte bDamageBuffDataCnt;
        //  被攻击buff
        public BufData[] astDamageBuffData;
        //  攻击详细伤害
        public AtkDetail stAtkDetail;
        //  攻击组合
        public byte bAttackGroup;
        //  战塔牌卡星级
        public ushort wTowerCardStar;
        //  战塔牌卡强化
        public ushort wTowerCardStrength;
        //  战塔牌卡升级
        public ushort wTowerCardEnhanceLevel;
        //  战塔牌卡装备状态
        public ushort wTowerCardEquipmentState;
        //  战塔牌卡等级
        public ushort wTowerCardLv;

        // 构造函数
        public TowerAtkData()
        {
            // Both buff arrays are allocated at their full 32-entry capacity and every slot gets a
            // BufData. This lets the pack, unpack and load loops index any slot up to the count
            // limit of 32 without a null check.
            astAttackBuffData = new BufData[32];
            for (int i=0; i<32; ++i)
            {
                astAttackBuffData[i] = new BufData();
            }

            // Damage buffs get the same fixed 32-slot array, even though they only appear in the
            // stream from version 66 on.
            astDamageBuffData = new BufData[32];
            for (int i=0; i<32; ++i)
            {
                astDamageBuffData[i] = new BufData();
            }

            // stAtkDetail is always created here, so unpack and load can call unpack, load or
            // construct on it without a null check.
            stAtkDetail = new AtkDetail();
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without changing any field. Field defaults come from the
        /// constructor and from the zero defaults that unpack and load apply to fields newer than
        /// cutVer, not from here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        // 将数据打包到缓冲区
        // @param[in, out] buffer 缓冲区地址
        // @param[in] size 缓冲区大小, 可由_hostVar.getPackSize()取得
        // @param[in, out] usedSize 打包后该数据包占的缓冲区大小
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, gives
            // TDR_ERR_INVALID_PARAMETER before anything is written. This keeps the size handed to
            // TdrWriteBuf within the array length.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // The write buffer is built over buffer with the caller's size; every field write
            // below goes through destBuf.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // cutVer is passed on untouched; the buffer overload is where 0 or an over-large value
            // is mapped to CURRVERSION.
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success. On any error the caller's values
                // stay as they were, so a partly written record is never reported as used bytes.
                buffer = destBuf.getBeginPtr();
                // Example: with cutVer 50 and bAttackBuffDataCnt 0, only wID through
                // bAttackBuffDataCnt go out: four 2-byte fields, one byte, four bytes and one
                // byte, so usedSize is 14.
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        // 将数据打包到缓冲区
        // @param[in, out] destBuf 缓冲区
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes 123, so the newest layout is the default.
            // For example, cutVer 200 packs exactly the same bytes as cutVer 123.
            if ( (0 == cutVer) || (cutVer > CURRVERSION) )
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION) 
            {
                return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
            }

            // The do/while(false) gives a single exit. Any failed write breaks out with that
            // write's error in iRet, and none of the later fields are written.
            do
            {
                // The first seven fields are in every version and go out in this exact order.
                // unpack and load read them in the same order, so reordering them here breaks
                // every reader.
                iRet = destBuf.writeUInt16(wID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt16(wLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt16(wCritLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt16(wMonsterID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt8(bSummonMonster);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // dwHurtValue is the only 32-bit field and takes four bytes, right after the
                // one-byte bSummonMonster.
                iRet = destBuf.writeUInt32(dwHurtValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // The count goes out before the entries so a reader knows how many BufData records
                // follow it.
                iRet = destBuf.writeUInt8(bAttackBuffDataCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // A count above 32 would run past astAttackBuffData, so packing stops with
                // TDR_ERR_OUTOFMEMORY_ERROR. The count byte is already in destBuf by then, and the
                // byte[] wrapper leaves buffer and usedSize unchanged on this error.
                if (32 < bAttackBuffDataCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                }

                // Only the first bAttackBuffDataCnt slots are written; with a count of 0 nothing
                // follows the count byte. Each entry gets the same cutVer, so nested records apply
                // the same version cut to their own fields.
                for (int j=0; j<bAttackBuffDataCnt; ++j)
                {
                    iRet = astAttackBuffData[j].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        // This break only leaves the for loop; the check after the loop carries
                        // the error out of the do block.
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // From here on, each field is written only when cutVer is at least its VERSION_
                // constant. Example: cutVer 100 writes the damage count and entries (66) and
                // stAtkDetail (83). It stops before bAttackGroup (120) and the five tower-card
                // fields (123).
                if (!(cutVer < VERSION_bDamageBuffDataCnt))
                {
                    iRet = destBuf.writeUInt8(bDamageBuffDataCnt);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // Same 32 limit and count-then-entries pattern as the attack buffs. Since both
                // damage constants are 66, the count and its entries are always written or skipped
                // together.
                if (!(cutVer < VERSION_astDamageBuffData))
                {
                    if (32 < bDamageBuffDataCnt)
                    {
                        return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                    }

                    for (int j=0; j<bDamageBuffDataCnt; ++j)
                    {
                        iRet = astDamageBuffData[j].pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            break;
                        }
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // stAtkDetail packs itself with the same cutVer, so how many bytes it adds is
                // decided inside AtkDetail, not here.
                if (!(cutVer < VERSION_stAtkDetail))
                {
                    iRet = stAtkDetail.pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // bAttackGroup adds a single byte from version 120 on.
                if (!(cutVer < VERSION_bAttackGroup))
                {
                    iRet = destBuf.writeUInt8(bAttackGroup);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // The five tower-card fields all start at 123. They go out together as ten bytes
                // at the end, and only when the effective cutVer is 123.
                if (!(cutVer < VERSION_wTowerCardStar))
                {
                    iRet = destBuf.writeUInt16(wTowerCardStar);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (!(cutVer < VERSION_wTowerCardStrength))
                {
                    iRet = destBuf.writeUInt16(wTowerCardStrength);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (!(cutVer < VERSION_wTowerCardEnhanceLevel))
                {
                    iRet = destBuf.writeUInt16(wTowerCardEnhanceLevel);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (!(cutVer < VERSION_wTowerCardEquipmentState))
                {
                    iRet = destBuf.writeUInt16(wTowerCardEquipmentState);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (!(cutVer < VERSION_wTowerCardLv))
                {
                    iRet = destBuf.writeUInt16(wTowerCardLv);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
            } while (false);

            // TDR_NO_ERROR comes back only when every write that cutVer allowed succeeded.
            return iRet;
        }

        // 从缓冲区解包数据
        // @param[in, out] buffer 缓冲区地址
        // @param[in] size 缓冲区大小
        // @param[in, out] usedSize 解包时所用的缓冲区大小
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as the pack wrapper: null, empty, or size beyond the array
            // length gives TDR_ERR_INVALID_PARAMETER before anything is read.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // Reading is bounded by the caller's size rather than the whole array.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is set even when unpack fails, so on failure it holds whatever
            // srcBuf reports as used at that point.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        // 从缓冲区解包数据
        // @param[in, out] srcBuf 缓冲区
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutVer mapping as pack. Reader and writer must agree on the effective cutVer,
            // or the gated fields after the buff lists are misread.
            if ( (0 == cutVer) || (cutVer > CURRVERSION) )
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION) 
            {
                return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
            }

            // 默认的网络序变量处理
            do
            {
                // Reads the fixed fields in pack's order. If a read fails, fields read before it
                // keep their new values and this method does not touch the later ones.
                iRet = srcBuf.readUInt16(ref wID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt16(ref wLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt16(ref wCritLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt16(ref wMonsterID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt8(ref bSummonMonster);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // dwHurtValue is read as four bytes. Together with the count below, the fixed run
                // at the head of each record is 14 bytes.
                iRet = srcBuf.readUInt32(ref dwHurtValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // The count is stored in the field before it is checked, so after the check below
                // rejects it, bAttackBuffDataCnt still holds the value read.
                iRet = srcBuf.readUInt8(ref bAttackBuffDataCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // A count above 32 ends unpacking with TDR_ERR_OUTOFMEMORY_ERROR, since that many
                // entries would not fit the 32-slot array.
                if (32 < bAttackBuffDataCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                }

                // Each of the first count slots is refilled from the stream. Slots beyond the
                // count keep whatever they held before.
                for (int j=0; j<bAttackBuffDataCnt; ++j)
                {
                    iRet = astAttackBuffData[j].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // Records cut below version 66 carry no damage count, so it is set to 0 instead of
                // read. Example: with cutVer 50 it becomes 0, and the construct loop below then
                // runs zero times.
                if (cutVer < VERSION_bDamageBuffDataCnt)
                {
                    // 缺省处理
                    bDamageBuffDataCnt = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt8(ref bDamageBuffDataCnt);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // From 66, the count read above is checked against 32 and that many BufData
                // entries are unpacked in order.
                if (!(cutVer < VERSION_astDamageBuffData))
                {
                    if (32 < bDamageBuffDataCnt)
                    {
                        return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                    }

                    for (int j=0; j<bDamageBuffDataCnt; ++j)
                    {
                        iRet = astDamageBuffData[j].unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            break;
                        }
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                else 
                {
                    // Both damage constants are 66, so reaching this branch means the count was
                    // just set to 0 and no slot is constructed.
                    if (32 < bDamageBuffDataCnt)
                    {
                        return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                    }

                    for (int j=0; j<bDamageBuffDataCnt; ++j)
                    {
                        iRet = astDamageBuffData[j].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            break;
                        }
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // stAtkDetail is unpacked from version 83 on. For older cuts, construct() is
                // called on it instead, and nothing is consumed from srcBuf for it.
                if (!(cutVer < VERSION_stAtkDetail))
                {
                    iRet = stAtkDetail.unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                else 
                {
                    iRet = stAtkDetail.construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // Fields newer than cutVer are set to 0 rather than keeping old values, so one
                // TowerAtkData reused for many records does not carry values across. Example:
                // cutVer 120 reads bAttackGroup but zeroes all five tower-card fields.
                if (cutVer < VERSION_bAttackGroup)
                {
                    // 缺省处理
                    bAttackGroup = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt8(ref bAttackGroup);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // The five tower-card fields share version 123, so they are either all read as ten
                // bytes or all set to 0.
                if (cutVer < VERSION_wTowerCardStar)
                {
                    // 缺省处理
                    wTowerCardStar = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardStar);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardStrength)
                {
                    // 缺省处理
                    wTowerCardStrength = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardStrength);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardEnhanceLevel)
                {
                    // 缺省处理
                    wTowerCardEnhanceLevel = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardEnhanceLevel);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardEquipmentState)
                {
                    // 缺省处理
                    wTowerCardEquipmentState = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardEquipmentState);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardLv)
                {
                    // 缺省处理
                    wTowerCardLv = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardLv);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
            } while (false);

            // iRet holds the first error met, or TDR_NO_ERROR when every read that cutVer allowed
            // passed.
            return iRet;
        }

        // 从缓冲区解包数据
        // @param[in, out] buffer 缓冲区地址
        // @param[in] size 缓冲区大小
        // @param[out] usedSize 解包时所用的缓冲区大小
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as the other byte[] wrappers; usedSize is set afterwards even
            // when load fails.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        // 从缓冲区解包数据
        // @param[in, out] srcBuf 缓冲区
        // @param[in] cutVer 截取的版本号
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian conversion is switched off on srcBuf, so every read below takes bytes in host
            // order. Because srcBuf is passed by ref, the caller's buffer is left in that mode
            // after load returns.
            srcBuf.disableEndian(); // 禁止进行网络字节序转换

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The cutVer mapping matches pack and unpack.
            if ( (0 == cutVer) || (cutVer > CURRVERSION) )
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION) 
            {
                return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
            }

            // 所有变量使用主机序解包 
            do
            {
                // The fixed fields come in the same order as in unpack; only the byte order
                // differs.
                iRet = srcBuf.readUInt16(ref wID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt16(ref wLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt16(ref wCritLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt16(ref wMonsterID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt8(ref bSummonMonster);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt32(ref dwHurtValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // Unlike unpack, the count is read here but is neither checked against 32 nor used
                // to bound the loop that follows.
                iRet = srcBuf.readUInt8(ref bAttackBuffDataCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // All 32 slots are loaded whatever bAttackBuffDataCnt says, so the number of
                // entries read from a host-order image does not depend on the count.
                for (int j=0; j<32; ++j)
                {
                    iRet = astAttackBuffData[j].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // Below version 66 the damage count is set to 0, as in unpack.
                if (cutVer < VERSION_bDamageBuffDataCnt)
                {
                    // 缺省处理
                    bDamageBuffDataCnt = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt8(ref bDamageBuffDataCnt);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (!(cutVer < VERSION_astDamageBuffData))
                {
                    // From 66, all 32 damage slots are loaded in host order, whatever the count
                    // says.
                    for (int j=0; j<32; ++j)
                    {
                        iRet = astDamageBuffData[j].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            break;
                        }
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                else 
                {
                    // Below 66, construct() runs on all 32 damage slots. unpack's matching branch
                    // runs it only on count slots, which is zero there.
                    for (int j=0; j<32; ++j)
                    {
                        iRet = astDamageBuffData[j].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            break;
                        }
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // stAtkDetail is loaded from version 83 on and constructed otherwise, matching
                // unpack's gate.
                if (!(cutVer < VERSION_stAtkDetail))
                {
                    iRet = stAtkDetail.load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                else 
                {
                    iRet = stAtkDetail.construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                // The remaining fields use the same version gates and zero defaults as unpack.
                if (cutVer < VERSION_bAttackGroup)
                {
                    // 缺省处理
                    bAttackGroup = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt8(ref bAttackGroup);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardStar)
                {
                    // 缺省处理
                    wTowerCardStar = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardStar);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardStrength)
                {
                    // 缺省处理
                    wTowerCardStrength = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardStrength);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardEnhanceLevel)
                {
                    // 缺省处理
                    wTowerCardEnhanceLevel = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardEnhanceLevel);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardEquipmentState)
                {
                    // 缺省处理
                    wTowerCardEquipmentState = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardEquipmentState);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (cutVer < VERSION_wTowerCardLv)
                {
                    // 缺省处理
                    wTowerCardLv = 0;
                }
                else 
                {
                    iRet = srcBuf.readUInt16(ref wTowerCardLv);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
            } while (false);

            // Returns the first failure met, or TDR_NO_ERROR.
            return iRet;
        }

        // 将数据可视化
        // @param[out] buffer 可视化的数据指针
        // @param[in] indent 缩进长度 可以为负数，负数的情况下缩进长度将无效
        // @param[in] separator 可视化数据间的分隔符
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf collects the text. buffer receives its contents even when an
            // error cut the output short.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        // 将数据可视化
        // @param[out] buffer 可视化的数据指针
        // @param[in] indent 缩进长度 可以为负数，负数的情况下缩进长度将无效
        // @param[in] separator 可视化数据间的分隔符
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field becomes one printVariable call with its name in brackets. A failure
            // breaks out and leaves the text printed so far.
            do {
                // One loop index serves both buff lists.
                int iLoopCnt;

                // 16- and 32-bit fields print in decimal with {0:d}, while byte fields use
                // 0x{0:x2}; for example, a bSummonMonster of 1 shows as 0x01.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCritLevel]", "{0:d}", wCritLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterID]", "{0:d}", wMonsterID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSummonMonster]", "0x{0:x2}", bSummonMonster);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHurtValue]", "{0:d}", dwHurtValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackBuffDataCnt]", "0x{0:x2}", bAttackBuffDataCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // Same 32 limit as pack: a larger count stops with TDR_ERR_OUTOFMEMORY_ERROR after
                // the count line is already in destBuf.
                if (32 < bAttackBuffDataCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                }

                // Only the first count entries are printed. A slot set to null from outside is
                // skipped without printing its header.
                for (iLoopCnt = 0; iLoopCnt < bAttackBuffDataCnt; iLoopCnt++) 
                {
                    if (null == astAttackBuffData[iLoopCnt])
                    {
                        continue;    
                    }


                    // Prints the array name with index iLoopCnt as a header before the entry's own
                    // fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttackBuffData]", iLoopCnt, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }

                    // A negative indent is passed down unchanged, keeping nested entries
                    // unindented as well. Otherwise each entry goes one level deeper, so indent 2
                    // prints its fields at 3.
                    if (0 > indent)
                    {
                        iRet = astAttackBuffData[iLoopCnt].visualize(ref destBuf, indent, separator);
                    }
                    else 
                    {
                        iRet = astAttackBuffData[iLoopCnt].visualize(ref destBuf,(indent+1), separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                {
                    break;
                }

                // The damage count and entries print regardless of version, since visualize takes
                // no cutVer. A record unpacked at cutVer 50 shows a count of 0x00 here.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDamageBuffDataCnt]", "0x{0:x2}", bDamageBuffDataCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                if (32 < bDamageBuffDataCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_OUTOFMEMORY_ERROR;
                }

                for (iLoopCnt = 0; iLoopCnt < bDamageBuffDataCnt; iLoopCnt++) 
                {
                    if (null == astDamageBuffData[iLoopCnt])
                    {
                        continue;    
                    }


                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDamageBuffData]", iLoopCnt, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }

                    if (0 > indent)
                    {
                        iRet = astDamageBuffData[iLoopCnt].visualize(ref destBuf, indent, separator);
                    }
                    else 
                    {
                        iRet = astDamageBuffData[iLoopCnt].visualize(ref destBuf,(indent+1), separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                {
                    break;
                }
                // stAtkDetail always gets a header line and is printed one level deeper, under the
                // same negative-indent rule as the buff entries.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAtkDetail]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                if (0 > indent)
                {
                    iRet = stAtkDetail.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stAtkDetail.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // The version-gated trailing fields print like the rest; after an unpack or load
                // with an older cutVer they show their 0 defaults.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackGroup]", "0x{0:x2}", bAttackGroup);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardStar]", "{0:d}", wTowerCardStar);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardStrength]", "{0:d}", wTowerCardStrength);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardEnhanceLevel]", "{0:d}", wTowerCardEnhanceLevel);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardEquipmentState]", "{0:d}", wTowerCardEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardLv]", "{0:d}", wTowerCardLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
            } while (false); 

            return iRet;
        }

        // 获取大小信息
        // @param[in] buffer 缓冲区地址
        // @param[in] size 缓冲区大小
        // @param[out] sizeInfo 输出的解包大小信息对象
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        // @note 只有CUTVER为0的情况下使用
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The byte[] overload only checks and wraps its arguments. Its result is either
            // TDR_ERR_INVALID_PARAMETER or what the buffer overload returns.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        // 获取大小信息
        // @param[in] srcBuf 缓冲区
        // @param[out] sizeInfo 输出的解包大小信息对象
        // @return 成功返回0，非0返回错误码，可由tdr_error_string()取得错误描述
        // @note 只有CUTVER为0的情况下使用
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no
            // record length can be learned here before reading the record.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
