/*
 * Converts a player summary record to and from byte buffers, and prints it as text. The byte
 * layout depends on a cut version. pack writes the nested baseinfo record first, then five
 * unconditional ushort fields, then a run of optional fields. Each optional field is included only
 * when the cut version is at or above its VERSION_ threshold. unpack and load read that same
 * sequence back, and zero each skipped scalar. load differs from unpack only in switching the read
 * buffer's endian handling off first. The byte[] overloads wrap the array in a buffer object and
 * delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // C# TdrType PlayerBaseInfo
    //
    public class PlayerBaseInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version. pack, unpack and load treat a cutVer
        /// of 0, or anything above 209, as 209, and reject anything below 1 with
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)209;

        /// <summary>
        /// The nested record is always serialized first, ahead of the five ushort fields below. Its
        /// own pack, unpack and load receive the same clamped cutVer.
        /// </summary>
        public baseinfo stBaseinfo;
        public ushort wHerostar;
        public ushort wHerolevel;
        public ushort wHeroid;
        public ushort wHerostrength;
        public ushort wMaxstage;
        /// <summary>
        /// Each VERSION_ constant is the lowest cut version at which its field appears in the
        /// stream. With cutVer 40, iPvpindex (32) and MaxStageEx (40) are included, but dwSvrID
        /// (82) and everything after it are not.
        /// </summary>
        public static readonly uint VERSION_iPvpindex = 32;
        public int iPvpindex;
        public static readonly uint VERSION_MaxStageEx = 40;
        /// <summary>
        /// The array has exactly three elements, and the loops in pack, unpack, load and visualize
        /// each hard-code 3, so a length change must be made in all of them together.
        /// </summary>
        public ushort[] MaxStageEx = new ushort[3];
        public static readonly uint VERSION_dwSvrID = 82;
        public uint dwSvrID;
        public static readonly uint VERSION_iVIPLev = 94;
        public int iVIPLev;
        /// <summary>
        /// The equipment state and equipment level fields share threshold 172, so they are always
        /// present or absent as a pair.
        /// </summary>
        public static readonly uint VERSION_wHeroEquipmentState = 172;
        public ushort wHeroEquipmentState;
        public static readonly uint VERSION_bHeroEquipmentLv = 172;
        public byte bHeroEquipmentLv;
        /// <summary>
        /// This is the last field in the stream and needs cut version 184 or higher.
        /// </summary>
        public static readonly uint VERSION_ullQQVipFlagBitSet = 184;
        public ulong ullQQVipFlagBitSet;

        /*
          * 构造，如果类型中有数组或联合体，需要为数组和联合体分配内存。
          */
        public PlayerBaseInfo()
        {
            // The nested record is allocated here so the serialization methods can call into it
            // directly. MaxStageEx is allocated by its field initializer.
            stBaseinfo = new baseinfo();
        }

        /// <summary>
        /// Performs no initialization and always reports success; fields keep their constructor
        /// defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. Otherwise it wraps the
        /// first size bytes in a writer and delegates. buffer and usedSize are updated only when
        /// packing succeeds, so on failure the caller's usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is replaced with whatever array the writer reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and values newer than this type knows are also
            // reduced to CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Any failure returns immediately, leaving destBuf holding a partly written record.
            iRet = stBaseinfo.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wHerostar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wHerolevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wHeroid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wHerostrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wMaxstage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The test !(V > cutVer) means cutVer >= V. For cutVer 100, iPvpindex, MaxStageEx,
            // dwSvrID and iVIPLev are written, adding 4 + 6 + 4 + 4 bytes after the 10 bytes of
            // ushorts. The equipment fields and the flag set are omitted.
            if (!(VERSION_iPvpindex > cutVer))
            {
                iRet = destBuf.writeInt32(iPvpindex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            if (!(VERSION_MaxStageEx > cutVer))
            {
                // All three elements are written whenever the version allows, regardless of their
                // values.
                for (int i = 0; i < 3; i++)
                {
                    iRet = destBuf.writeUInt16(MaxStageEx[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

            }
            if (!(VERSION_dwSvrID > cutVer))
            {
                iRet = destBuf.writeUInt32(dwSvrID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            if (!(VERSION_iVIPLev > cutVer))
            {
                iRet = destBuf.writeInt32(iVIPLev);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            if (!(VERSION_wHeroEquipmentState > cutVer))
            {
                iRet = destBuf.writeUInt16(wHeroEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            if (!(VERSION_bHeroEquipmentLv > cutVer))
            {
                // The equipment level occupies a single byte. At cutVer 209 the part after
                // baseinfo totals 10 + 4 + 6 + 4 + 4 + 2 + 1 + 8 = 39 bytes.
                iRet = destBuf.writeUInt8(bHeroEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            if (!(VERSION_ullQQVipFlagBitSet > cutVer))
            {
                // The last conditional write. iRet still holds TDR_NO_ERROR here when every write
                // succeeded.
                iRet = destBuf.writeUInt64(ullQQVipFlagBitSet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }

        /// <summary>
        /// Has the same validation as the byte[] pack overload. Unlike pack, it sets usedSize even
        /// when unpacking fails, so the caller can see how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamping mirrors pack. Fields are read by position with no markers, so a cutVer that
            // differs from the writer's shifts every later field onto the wrong bytes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The nested record is read first because pack wrote it first; the order of reads must
            // match the order of writes exactly.
            iRet = stBaseinfo.unpack(ref srcBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerostar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerolevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHeroid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerostrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wMaxstage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (!(VERSION_iPvpindex > cutVer))
            {
                iRet = srcBuf.readInt32(ref iPvpindex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // Fields absent at this cut version are reset to 0, so values from an earlier
                // unpack on the same instance do not survive.
                iPvpindex = 0;
            }
            // The else branch for MaxStageEx is empty. When the array is skipped, its three
            // elements keep their previous contents, which are zeros on a fresh instance.
            if (!(VERSION_MaxStageEx > cutVer))
            {
                for (int i = 0; i < 3; i++)
                {
                    iRet = srcBuf.readUInt16(ref MaxStageEx[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else
            {
            }
            // A stream older than version 82 carries no dwSvrID, so it becomes 0 below.
            if (!(VERSION_dwSvrID > cutVer))
            {
                iRet = srcBuf.readUInt32(ref dwSvrID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwSvrID = 0;
            }
            if (!(VERSION_iVIPLev > cutVer))
            {
                iRet = srcBuf.readInt32(ref iVIPLev);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iVIPLev = 0;
            }
            if (!(VERSION_wHeroEquipmentState > cutVer))
            {
                iRet = srcBuf.readUInt16(ref wHeroEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                wHeroEquipmentState = 0;
            }
            if (!(VERSION_bHeroEquipmentLv > cutVer))
            {
                iRet = srcBuf.readUInt8(ref bHeroEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bHeroEquipmentLv = 0;
            }
            // With cutVer below 184 the stream ends after the equipment fields, and the flag set
            // is zeroed.
            if (!(VERSION_ullQQVipFlagBitSet > cutVer))
            {
                iRet = srcBuf.readUInt64(ref ullQQVipFlagBitSet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullQQVipFlagBitSet = 0;
            }
            return iRet;
        }

        /// <summary>
        /// Has the same shape as the byte[] unpack overload: it validates, wraps the array,
        /// delegates to load, and reports usedSize whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off before any read, including the nested
            // stBaseinfo.load. The buffer is not switched back, so it stays in that mode after
            // return. Apart from this call, the read sequence is identical to unpack.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Nested loading uses load rather than unpack, keeping the whole record in the same
            // read mode.
            iRet = stBaseinfo.load(ref srcBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerostar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerolevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHeroid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wHerostrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wMaxstage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (!(VERSION_iPvpindex > cutVer))
            {
                iRet = srcBuf.readInt32(ref iPvpindex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iPvpindex = 0;
            }
            // As in unpack, a skipped MaxStageEx keeps its previous contents.
            if (!(VERSION_MaxStageEx > cutVer))
            {
                for (int i = 0; i < 3; i++)
                {
                    iRet = srcBuf.readUInt16(ref MaxStageEx[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else
            {
            }
            if (!(VERSION_dwSvrID > cutVer))
            {
                iRet = srcBuf.readUInt32(ref dwSvrID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwSvrID = 0;
            }
            if (!(VERSION_iVIPLev > cutVer))
            {
                iRet = srcBuf.readInt32(ref iVIPLev);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iVIPLev = 0;
            }
            if (!(VERSION_wHeroEquipmentState > cutVer))
            {
                iRet = srcBuf.readUInt16(ref wHeroEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                wHeroEquipmentState = 0;
            }
            if (!(VERSION_bHeroEquipmentLv > cutVer))
            {
                iRet = srcBuf.readUInt8(ref bHeroEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bHeroEquipmentLv = 0;
            }
            if (!(VERSION_ullQQVipFlagBitSet > cutVer))
            {
                iRet = srcBuf.readUInt64(ref ullQQVipFlagBitSet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullQQVipFlagBitSet = 0;
            }
            return iRet;
        }

        /// <summary>
        /// Builds a fresh text buffer for each call. buffer is assigned even when an error occurs,
        /// so it may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints a header for the nested record. A negative indent is passed through
            // unchanged; otherwise the nested fields are indented one level deeper.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseinfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stBaseinfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stBaseinfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize prints every field whatever its version threshold, so fields that unpack
            // zeroed appear as 0.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHerostar]", "{0:d}", wHerostar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHerolevel]", "{0:d}", wHerolevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroid]", "{0:d}", wHeroid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHerostrength]", "{0:d}", wHerostrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxstage]", "{0:d}", wMaxstage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPvpindex]", "{0:d}", iPvpindex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // printArray writes the label and the count 3. Each element is then appended after a
            // leading space, and the separator is written by hand to end the entry. For elements
            // 5, 0 and 7 the values read " 5 0 7" followed by the separator.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[MaxStageEx]", 3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for(int i = 0; i < 3; i++)
            {
                iRet = destBuf.sprintf(" {0:d}", MaxStageEx[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrID]", "{0:d}", dwSvrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLev]", "{0:d}", iVIPLev);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroEquipmentState]", "{0:d}", wHeroEquipmentState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This is the only field printed in hexadecimal, as two lowercase digits; a level of
            // 10 shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroEquipmentLv]", "0x{0:x2}", bHeroEquipmentLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The 64-bit flag set is printed in decimal, not as individual bits.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullQQVipFlagBitSet]", "{0:d}", ullQQVipFlagBitSet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size.
        /// Otherwise it wraps the array and delegates to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written, so
        /// callers cannot learn a record length from the buffer this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        //end of struct PlayerBaseInfo
    }
}
