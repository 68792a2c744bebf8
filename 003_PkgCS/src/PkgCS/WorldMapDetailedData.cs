using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Tagged union for one selected map entity. The selector is not stored here, so the caller
    /// must pass the same selector to construct, pack, unpack, load and visualize. Selectors 1 to 5
    /// use the resource member, 6 the monster member and 7 the player member.
    /// </summary>
    public class WorldMapDetailedData
    {
        //! 地图上npc的描述信息
        public WorldMapResDataDetailed stWorldMapResDataDetailed;
        //! 地图上monster的描述信息
        public WorldMapMonsterDataDetailed stWorldMapMonsterDataDetailed;
        //! 地图上其他player的描述信息
        public WorldMapPlayerDataDetailed stWorldMapPlayerDataDetailed;

        public WorldMapDetailedData()
        {
            stWorldMapResDataDetailed = null;
            stWorldMapMonsterDataDetailed = null;
            stWorldMapPlayerDataDetailed = null;
        }

        /// <summary>
        /// Any other selector touches no member and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The five selectors 1 to 5 all share the single resource member, so switching between
            // them keeps the same object.
            if (1 <= selector && 5 >= selector)
            {
                // An existing member is reused rather than replaced. Only its construct call
                // resets it, and the other two members are left as they are.
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// On success, buffer and usedSize are replaced from the write buffer. On any error, both
        /// are left untouched, so callers must not read usedSize after a failed pack.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // An empty array is rejected, and so is a size larger than the array, so the write
            // buffer never claims more room than the array has.
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(selector, ref hostBuf, cutVer);

            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        /// <summary>
        /// Writes only the member chosen by the selector, with no tag or length of its own. A
        /// reader must learn the selector some other way. An unknown selector writes zero bytes and
        /// still reports success.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // A cutVer of 0 means "current", and anything newer than this class knows is clamped
            // down. For example, with CURRVERSION 1, both cutVer 0 and cutVer 9 become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Checked after clamping, so only an explicit nonzero cutVer below BASEVERSION can
            // fail here.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                // Unlike unpack, pack does not create a missing member. The member for the
                // selector must already exist, for example through construct.
                if (null == this.stWorldMapResDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapResDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapMonsterDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapPlayerDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        //net order
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // usedSize is set below even when unpacking fails, so on error it reports how far the
            // reader got rather than a complete record.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Network-order read. The member for the selector is created on demand, so a fresh object
        /// can be unpacked without calling construct first.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        //host order
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Host-order variant. Endian conversion is switched off on the caller's buffer and stays
        /// off after return, so later reads from the same buffer are also host order.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(selector, ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Output is a "[name]" header line followed by the member's fields.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapResDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged, which presumably keeps the output
                // flat. Otherwise the member is nested one level deeper than its header.
                if (0 > indent)
                {
                    iRet = stWorldMapResDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapResDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapMonsterDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stWorldMapMonsterDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapMonsterDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapPlayerDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stWorldMapPlayerDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapPlayerDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Both are 1, so 1 is the only cutVer that survives the checks. The value 0 also works
        /// because it is clamped to 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }

    /// <summary>
    /// Role name held as a zero-terminated byte string in a fixed 128-byte array. On the wire
    /// (pack/unpack) it is a 4-byte length followed by the bytes including the terminator. In host
    /// form (load) it is the raw 128 bytes.
    /// </summary>
    public class MapRoleName : tsf4g_csharp_interface
    {
        //! 生成数据时保证最后一个字符为\0
        public byte[] szRoleName;

        public MapRoleName()
        {
            // The array length of 128 is the limit that pack and unpack check against, so changing
            // it here changes what both accept.
            szRoleName = new byte[128];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        /// <summary>
        /// Layout: a 4-byte length placeholder, the string bytes, then a single zero byte. The real
        /// length is written back into the placeholder at the end. For example, "abc" gives a
        /// length of 4 followed by 'a','b','c',0, which is 8 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 记录基本类型数值传输大小
            int temp1 = destBuf.getUsedSize();
            // The placeholder is reserved before the string because the length is only known after
            // writing. Its start offset is kept in temp1 and the data start in temp2.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int temp2 = destBuf.getUsedSize();

            // 计算不大于szRoleName最大长度
            int actualSzRoleName = TdrTypeUtil.cstrlen(this.szRoleName);

            // At most 127 characters are allowed, so the added terminator still fits in 128 bytes
            // on the reading side. A name with no zero byte in the array also fails here.
            if (!(actualSzRoleName < 128))
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            iRet = destBuf.writeCString(this.szRoleName, actualSzRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written explicitly because writeCString is given the length
            // without it.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 实际传输基本类型数值传输大小
            int temp3 = destBuf.getUsedSize() - temp2; UInt32 realSize1 = (UInt32)temp3;
            // Backfills the placeholder at offset temp1. The value counts the terminator, so it is
            // never less than 1.
            iRet = destBuf.writeUInt32(realSize1, temp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        /// <summary>
        /// Rules for the length prefix: it must fit in the remaining input, fit in the 128-byte
        /// array, and be at least 1. The last byte read must be zero, and there must be no earlier
        /// zero. Only then is the name accepted.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 读取基本类型数值传输大小
            UInt32 realSize1 = 0;
            iRet = srcBuf.readUInt32(ref realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 检查是否超出可用的网络数据大小
            if ((int)realSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LACK_BUF;
            }
            int iTotalSize_szRoleName = szRoleName.GetLength(0);
            // Guards the copy into szRoleName, which cannot grow past its 128 bytes.
            if ((int)realSize1 > iTotalSize_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            // A length of 0 would leave no room for the terminator, and it would also make the
            // index realSize1 - 1 below underflow.
            if (1 > realSize1)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_SIZEINFO;
            }

            // Bytes past realSize1 keep whatever the array held before, and the terminator at
            // realSize1 - 1 is what bounds the name. On an error after this point, szRoleName has
            // already been partly overwritten.
            iRet = srcBuf.readCString(ref this.szRoleName, (int)realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szRoleName[(realSize1 - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }
            // The first zero must be the last byte read. For example, a length of 5 holding
            // 'a',0,'b','c',0 gives a cstrlen of 1 plus 1, which is 2, not 5, so it is rejected.
            int check_sizeinfo_szRoleName = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
            if (realSize1 != check_sizeinfo_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The host-order form has no length prefix. It always reads the full 128 bytes, and no
        /// terminator check is made.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            int iTotalSzRoleName = (int)128;
            iRet = srcBuf.readCString(ref this.szRoleName, iTotalSzRoleName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This fixed-layout type has no size-info field, so this always reports
        /// TDR_ERR_NOT_VARIABLE_STRUCT and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }

    /// <summary>
    /// Guild name with the same wire and host layout as MapRoleName, but in a 32-byte array.
    /// </summary>
    public class MapGangName : tsf4g_csharp_interface
    {
        //! 生成数据时保证最后一个字符为\0
        public byte[] szGangName;

        public MapGangName()
        {
            // The array length of 32 is the limit that pack and unpack check against.
            szGangName = new byte[32];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        /// <summary>
        /// Layout: a 4-byte length, the string bytes, then a zero byte. The length includes the
        /// terminator. For example, "ab" is written as 3 followed by 'a','b',0.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 记录基本类型数值传输大小
            int temp1 = destBuf.getUsedSize();
            // Reserved first and backfilled at offset temp1 once the string length is known.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int temp2 = destBuf.getUsedSize();

            // 计算不大于szGangName最大长度
            int actualSzGangName = TdrTypeUtil.cstrlen(this.szGangName);

            // At most 31 characters, leaving room for the terminator inside 32 bytes.
            if (!(actualSzGangName < 32))
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            iRet = destBuf.writeCString(this.szGangName, actualSzGangName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 实际传输基本类型数值传输大小
            int temp3 = destBuf.getUsedSize() - temp2; UInt32 realSize1 = (UInt32)temp3;
            // Backfills the reserved slot with the string length plus the terminator.
            iRet = destBuf.writeUInt32(realSize1, temp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        /// <summary>
        /// Accepts only a length from 1 to 32 that also fits the remaining input, with a zero in
        /// the last byte and no earlier zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 读取基本类型数值传输大小
            UInt32 realSize1 = 0;
            iRet = srcBuf.readUInt32(ref realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 检查是否超出可用的网络数据大小
            if ((int)realSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LACK_BUF;
            }
            int iTotalSize_szGangName = szGangName.GetLength(0);
            if ((int)realSize1 > iTotalSize_szGangName)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            // A length of 0 is rejected before it is used as the index realSize1 - 1.
            if (1 > realSize1)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_SIZEINFO;
            }

            iRet = srcBuf.readCString(ref this.szGangName, (int)realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szGangName[(realSize1 - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }
            // Rejects embedded zeros. The terminator must sit exactly at realSize1 - 1.
            int check_sizeinfo_szGangName = TdrTypeUtil.cstrlen(this.szGangName) + 1;
            if (realSize1 != check_sizeinfo_szGangName)
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a fixed 32 bytes in host order, with no length prefix or terminator check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            int iTotalSzGangName = (int)32;
            iRet = srcBuf.readCString(ref this.szGangName, iTotalSzGangName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", this.szGangName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This fixed-layout type has no size-info field, so this always fails and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }


}
