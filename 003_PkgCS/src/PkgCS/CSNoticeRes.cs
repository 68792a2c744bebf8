/*
 * Holds a count plus a fixed block of 12 Notice entries, and turns it into bytes, reads it back
 * from bytes, or prints it as text. The byte-array overloads check the array, wrap it in a TDR
 * buffer and call the buffer-based overloads. Those lower cutVer to at most CURRVERSION, then
 * handle iCount followed by the entries in index order, passing the same cutVer down to each
 * Notice. pack, unpack and visualize work on the first iCount entries and reject counts outside 0
 * to 12, while load always reads 12 entries.
 */
namespace PkgCS
{
    public class CSNoticeRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1: a cutVer of 0, 1 or anything larger ends up as 1, so the
        /// minimum-version check never rejects with these values.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;

           /// <summary>
           /// Number of leading astNotice entries in use; pack, unpack and visualize accept only 0
           /// to 12.
           /// </summary>
           public int iCount;
           /// <summary>
           /// Allocated once with 12 entries; reads fill the existing Notice objects in place
           /// instead of replacing them.
           /// </summary>
           public Notice[] astNotice;    

        public CSNoticeRes()
        {
            // All 12 slots are filled here, so pack and load can call into an entry without
            // checking it for null.
            astNotice = new Notice[(int)12];

            int indexI0;
            for (indexI0 = 0; indexI0 < 12; indexI0++)
            {
                astNotice[indexI0] = new Notice();
            }
        }


        /// <summary>
        /// Returns TDR_NO_ERROR without touching iCount or any Notice, so an instance keeps its
        /// previous data.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return ret;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
        )
        {
            // Checks the array before wrapping it: a null or empty array fails, and so does a size
            // above its length, so a 32-byte array fails with size 40 but passes with size 32.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType errno = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success; a failed pack leaves the caller's
            // usedSize as it was.
            if (errno == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                    uint cutVer
            )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer==0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
 
            // The count is written first and checked afterwards, so a rejected count has already
            // gone into destBuf.
            ret = destBuf.writeInt32(iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A negative count fails with TDR_ERR_INVALID_ARRAY_SIZE and a count of 13 or more
            // with TDR_ERR_ARRAY_SIZE_GT_MAX_SIZE; both keep the loop inside the 12-slot array.
            if (0 > iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            if (12 < iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_SIZE_GT_MAX_SIZE;

            int indexI0;
            // With iCount 3, entries 0, 1 and 2 are written; the loop returns on the first failing
            // entry.
            for (indexI0 = 0; indexI0 < iCount; indexI0++)
            {
                ret = astNotice[indexI0].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            return ret;

        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
            )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

             tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

             tsf4g_tdr_csharp.TdrError.ErrorType errno = unpack(ref srcBuf, cutVer);
             // usedSize is taken from the read buffer even when unpack returned an error.
             usedSize = srcBuf.getUsedSize();
             return errno;
         }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    uint cutVer
            )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
           if (cutVer==0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
 
            // iCount is overwritten before it is checked, so a rejected value remains in the
            // field.
            ret = srcBuf.readInt32(ref  iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            if (12 < iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_SIZE_GT_MAX_SIZE;

            int indexI0;
            // Only the first iCount slots are refilled, so with iCount 2, slots 2 to 11 still hold
            // whatever earlier reads or assignments left there.
            for (indexI0 = 0; indexI0 < iCount; indexI0++)
            {
                ret = astNotice[indexI0].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            return ret;

        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
        )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType errno = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    uint cutVer
        )
        {
            // load calls disableEndian on the read buffer before its first read, which unpack does
            // not.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

             if (cutVer==0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
 
            // iCount is not range-checked in load, and the loop below does not use it.
            ret = srcBuf.readInt32(ref  iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int indexI0;
            // Loads all 12 slots in order regardless of iCount, so the input must hold 12 Notice
            // entries.
            for (indexI0 = 0; indexI0 < 12; indexI0++)
            {
                ret = astNotice[indexI0].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            return ret;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                ref string buffer,
                int indent,
                char separator
        )
        {
            // buffer receives the text produced so far even if visualize stopped with an error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                int indent,
                char separator
        )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                                                                                            "[iCount]", 
                                                                                                            "{0:d}", 
                                                                                                            iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // iCount is printed before this check, so an out-of-range value appears in the text
            // and then the error is returned.
            if (0 > iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            if (12 < iCount)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_SIZE_GT_MAX_SIZE;

            int indexI0;
            for (indexI0 = 0; indexI0 < iCount; indexI0++)
            {
				if (null == astNotice[indexI0])
					continue;
                // Prints an index line for the entry before the entry's own fields.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                                                                                            "[astNotice]", 
                                                                                                            indexI0, 
                                                                                                           true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

             // A negative indent passes through unchanged to each Notice; otherwise the entries
             // are printed one level deeper, so indent 0 becomes 1.
             if (indent < 0)
                    ret = astNotice[indexI0].visualize(ref destBuf, indent, separator);
                else
                    ret = astNotice[indexI0].visualize(ref destBuf, indent+1, separator);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            return ret;

        }

        /// <summary>
        /// After these checks it calls the overload below, which always returns
        /// TDR_ERR_NEED_MANUAL_CODE_FOR_CUSTOM, so sizeInfo is never set.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NEED_MANUAL_CODE_FOR_CUSTOM;

        }


    } // @end class/struct CSNoticeRes

} // @end namespace PkgCS
