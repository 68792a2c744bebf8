/*
 * Holds a response record made of a signed result code, a count byte, up to ten drop entries and
 * one extra drop entry. It converts the record to and from TDR buffers through pack, unpack and
 * load, and renders it as text through visualize. The byte-array entry points validate the array
 * and delegate to buffer overloads. Those overloads call each CSDTDungeonDropInfo's method of the
 * same name on the same buffer, so nested entries share the parent's cursor and cutVer. pack,
 * unpack and visualize use bCnt to decide how many array entries to process and refuse a count
 * above 10, while load always processes all ten slots.
 */
namespace PkgCS
{
    public class CSDungeonRaidsRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iRet;
        /// <summary>
        /// bCnt is the number of used astDropInfo slots and must not exceed 10, the array's length.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// A fixed-capacity slot array. The constructor fills every slot, so the read and write
        /// methods call into entries without null checks.
        /// </summary>
        public CSDTDungeonDropInfo[] astDropInfo;
        public CSDTDungeonDropInfo stDropExtInfo;

        public CSDungeonRaidsRes()
        {

            // Every slot is allocated up front so that unpack and load can fill existing objects
            // in place. unpack leaves slots at or beyond bCnt holding whatever they held before.
            astDropInfo = new CSDTDungeonDropInfo[10];
            for (int i = 0; i < 10; ++i)
            {
                astDropInfo[i] = new CSDTDungeonDropInfo();
            }

            stDropExtInfo = new CSDTDungeonDropInfo();

        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // write.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = pack(ref destBuf, cutVer);

            // On failure neither buffer nor usedSize is updated, even though bytes before the
            // failing field may already be in the array.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION (1), and that normalised
            // value is the one passed to every nested pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                _ret = destBuf.writeInt32(iRet);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = destBuf.writeUInt8(bCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                // The count is checked only after it has been written. An over-limit count such as
                // 11 therefore ends pack with an error once the result code and count are already
                // in the buffer.
                if (10 < bCnt)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_BUFF_FOR_SIZEINFO;
                }

                // Only the used slots go on the wire. With bCnt 2, entries 0 and 1 are packed and
                // the extra entry follows directly, so a reader needs the same count to find where
                // the extra entry starts.
                for (int i=0; i<bCnt; ++i)
                {
                    _ret = astDropInfo[i].pack(ref destBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                    {
                        return _ret;
                    }
                }

                // stDropExtInfo is written whatever bCnt is, and it always comes last.
                _ret = stDropExtInfo.pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failure, counting bytes consumed by any nested entries
            // read before the failure.
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                _ret = srcBuf.readInt32(ref iRet);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = srcBuf.readUInt8(ref bCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                // bCnt is already stored in the field when an over-limit value is rejected, so
                // after this error the object holds the rejected count.
                if (10 < bCnt)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_BUFF_FOR_SIZEINFO;
                }

                // Slots are filled in place in wire order. A failing entry stops the read, so the
                // later slots and the extra entry keep their earlier contents.
                for (int i=0; i<bCnt; ++i)
                {
                    _ret = astDropInfo[i].unpack(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                    {
                        return _ret;
                    }
                }

                _ret = stDropExtInfo.unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off endian handling on the caller's buffer before any read. Each nested
            // load receives this same buffer with the setting already applied.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                _ret = srcBuf.readInt32(ref iRet);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = srcBuf.readUInt8(ref bCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                // load reads bCnt but does not use it to bound the array. All ten slots are read,
                // so the input must hold ten complete entries before the extra entry, which is a
                // different layout from the one unpack expects.
                for (int i=0; i<10; ++i)
                {
                    _ret = astDropInfo[i].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                    {
                        return _ret;
                    }
                }

                _ret = stDropExtInfo.load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // Errors while printing the scalars break to the shared return, while errors
                // inside the array loop return directly. Either way, the string overload still
                // hands back the text built so far.
                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

				// visualize enforces the same limit of 10 as pack and unpack before it indexes the
				// array.
				if (10 < bCnt)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_BUFF_FOR_SIZEINFO;
				}
                for (int i=0; i<bCnt; ++i)
                {
                    // Null slots are skipped. The constructor fills every slot, so this only
                    // matters if a caller has replaced an entry with null.
                    if (null == astDropInfo[i])
                    {
						continue;
                    }

                    // Prints an indexed header for the slot before that entry's own fields.
                    _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropInfo]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                    {
                        return _ret;
                    }
                    // A negative indent is passed down unchanged, and a non-negative one is raised
                    // by one so nested fields print a level deeper: indent 0 renders the entries
                    // at indent 1.
                    if (0 > indent)
                    {
                        _ret = astDropInfo[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        _ret = astDropInfo[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                    {
                        return _ret;
                    }
                }
                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDropExtInfo]", true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }
                if (0 > indent)
                {
                    _ret = stDropExtInfo.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = stDropExtInfo.visualize(ref destBuf, indent + 1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length against size before delegating.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This record has no size metadata, so every call ends with
            // TDR_ERR_METALIB_NO_SIZEINFO and sizeInfo is left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NO_SIZEINFO;
        }

    }
}
