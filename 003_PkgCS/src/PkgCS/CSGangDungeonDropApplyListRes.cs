/*
 * Answer message carrying a result code and up to ten CSGangDungeonDropApplyList entries,
 * converted to and from TDR byte buffers. The byte-array overloads validate the buffer and hand a
 * TdrWriteBuf or TdrReadBuf to the buffer overloads, which write or read chResult and bCount and
 * then delegate each entry to the nested class's method of the same name with the same cutVer.
 * Entries in turn serialize their own applicants, so one call walks two levels of fixed ten-slot
 * arrays. bCount bounds how many entries pack, unpack and visualize touch; load ignores it.
 */
using System;

#pragma warning disable 1591

namespace PkgCS
{
    public class CSGangDungeonDropApplyListRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1; a cutVer of 0 or above 1 becomes 1, and that value is passed down to
        /// every entry.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Signed 8-bit result code, written first and read first.
        /// </summary>
        public sbyte chResult;
        /// <summary>
        /// Entries in use; pack, unpack and visualize reject values above 10.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// Ten entries are allocated in the constructor, each allocating ten applicants of its own,
        /// so one instance holds 10 × 10 = 100 GangDropApplicant objects.
        /// </summary>
        public CSGangDungeonDropApplyList[] astLists;
    
        /// <summary>
        /// Filling every slot lets the loops index astLists[i] for any i below 10 without null
        /// checks.
        /// </summary>
        public CSGangDungeonDropApplyListRes()
        {
        	astLists = new CSGangDungeonDropApplyList[10];
        	for (int i = 0; i < 10; ++i)
        	{
        		astLists[i] = new CSGangDungeonDropApplyList();
        	}
        }
    
        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Rejects a null or empty buffer or a size over its length; buffer and usedSize are
        /// written back only when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
    
        /// <summary>
        /// Layout is chResult, bCount, then bCount entries, each packed with its own item fields,
        /// count byte and applicants, in the order unpack reads them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	do
        	{
        		ret = destBuf.writeInt8(this.chResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                
                ret = destBuf.writeUInt8(this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // The count byte has already been written when this fails, so a count of 12
                // returns TDR_ERR_INDEX_OVERFLOW with no entry written.
                if (10 < this.bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }
                
                for (int i=0; i<this.bCount; ++i)
                {
                    // An error from an entry, including its own applicant count over 10, ends this
                    // loop and is returned unchanged.
                    ret = astLists[i].pack(ref destBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            } while (false);
            
            return ret;
        }
    
        /// <summary>
        /// usedSize reports how far srcBuf was read even when decoding fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
        /// <summary>
        /// Decodes in place, overwriting chResult and bCount before the range check, so a rejected
        /// count stays stored.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	do
        	{
        		ret = srcBuf.readInt8(ref this.chResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = srcBuf.readUInt8(ref this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                if (10 < bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }
                
                // Only the first bCount entries are refilled; e.g. decoding a count of 1 after one
                // of 4 leaves entries 1 to 3 with their earlier contents.
                for (int i=0; i<bCount; ++i)
                {
                    ret = astLists[i].unpack(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Same checks and usedSize reporting as the unpack wrapper, but decodes through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Calls disableEndian on srcBuf, which unpack does not, then reads all ten entries without
        /// checking bCount; each entry's load in turn reads all ten of its applicants, so the input
        /// must be the full fixed-size block.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	do
        	{
        		ret = srcBuf.readInt8(ref this.chResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = srcBuf.readUInt8(ref this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                
                for (int i=0; i<10; ++i)
                {
                    ret = astLists[i].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Copies out whatever text was gathered, even after an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        //Visualize, dest:Output visual buffer, TdrVisualBuf, indent SHOULD never less than 0, last pargram is separator to split visual data, like ',' or ';' etc.
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
        	// Prints chResult and bCount as two hex digits, e.g. a count of 3 as 0x03, then for
        	// each used entry an "[astLists]" line with its index followed by that entry's own
        	// dump one level deeper.
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        	do
        	{
        		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[chResult]", @"0x{0:x2}", chResult);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[bCount]", @"0x{0:x2}", bCount);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // Checked after printing, so an out-of-range count still shows in the text before
                // the error is returned.
                if (10 < bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }

                for (int i=0; i<bCount; ++i)
                {
                    if (null == astLists[i])
                    {
                        continue;
                    }
                    
                    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[astLists]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                    
                    // A negative indent is passed through unchanged instead of being incremented.
                    if (0 > indent)
                    {
                        ret = astLists[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        ret = astLists[i].visualize(ref destBuf, indent+1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Validates the buffer, but the outcome comes from the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
    
        /// <summary>
        /// Always returns TDR_ERR_USER_NOT_DEFINE_SIZEINFO and leaves sizeInfo as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_NOT_DEFINE_SIZEINFO;
        }
    }
}
