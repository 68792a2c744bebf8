/*
 * Holds one item entry (an item id, an item count and up to ten GangDropApplicant records) and
 * converts it between fields and TDR byte buffers; CSGangDungeonDropApplyListRes keeps ten of
 * these and drives each through the same calls. The byte-array overloads of pack, unpack, load and
 * getSizeInfo check the caller's buffer, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads, which do the field-by-field work. pack and unpack share one layout: the two
 * 32-bit values, the count byte, then exactly bCount applicant records, while load always reads
 * ten records. bCount is the shared state that decides how many array slots pack, unpack and
 * visualize touch.
 */
using System;

#pragma warning disable 1591

namespace PkgCS
{
    public class CSGangDungeonDropApplyList : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so after the clamping in pack, unpack and load every call
        /// runs at version 1: a cutVer of 0 or 7 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Written and read as unsigned 32-bit values, the item id before the item count.
        /// </summary>
        public uint dwItemId;
        public uint dwItemCount;
        /// <summary>
        /// Number of live entries in astApplicants; pack, unpack and visualize reject values above
        /// 10, the array length, and touch only the slots below it.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// Fixed array of ten slots filled by the constructor; slots at or past bCount keep
        /// whatever they last held and pack does not write them.
        /// </summary>
        public GangDropApplicant[] astApplicants;
    
        /// <summary>
        /// Allocates all ten applicants up front so the serializers can index any slot below 10
        /// without a null check; a shorter array would make the loops run out of range.
        /// </summary>
        public CSGangDungeonDropApplyList()
        {
        	astApplicants = new GangDropApplicant[10];
        	for (int i = 0; i < 10; ++i)
        	{
        		astApplicants[i] = new GangDropApplicant();
        	}
        }
    
        /// <summary>
        /// Does no work and always reports success; the constructor has already set up the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Rejects a null or empty buffer or a size larger than the array before wrapping the first
        /// size bytes in a TdrWriteBuf. buffer and usedSize are updated only on success, so after
        /// any error the caller's usedSize keeps its earlier value.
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
        /// Writes in the order the readers expect: dwItemId, dwItemCount, bCount, then bCount
        /// applicant records, stopping at the first error and returning it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Zero means the newest version and anything above CURRVERSION is pulled down to it;
            // the result is also handed to every applicant so nested records use the same version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	// The do/while(false) block lets each failed step break straight to the single return
        	// with ret holding the error.
        	do
        	{
        		ret = destBuf.writeUInt32(this.dwItemId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                
                ret = destBuf.writeUInt32(this.dwItemCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                
                ret = destBuf.writeUInt8(this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // Checked after the count byte is written; with bCount 11 the call returns
                // TDR_ERR_INDEX_OVERFLOW and no applicant is written.
                if (10 < this.bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }
                
                for (int i=0; i<this.bCount; ++i)
                {
                    // This break leaves only the for loop; the while(false) then ends, so ret
                    // still carries the applicant's error to the caller.
                    ret = astApplicants[i].pack(ref destBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            } while (false);
            
            return ret;
        }
    
        /// <summary>
        /// Same buffer checks as pack; usedSize is set from srcBuf even when decoding fails,
        /// reporting how far reading got.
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
        /// Reads the fields back in pack's order, overwriting this object in place; on failure the
        /// fields already read keep their new values.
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
        		ret = srcBuf.readUInt32(ref this.dwItemId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = srcBuf.readUInt32(ref this.dwItemCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = srcBuf.readUInt8(ref this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // bCount has already been stored when this rejects it, so after an overflow error
                // the object holds a count above 10.
                if (10 < bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }
                
                // Only the first bCount slots are refilled; e.g. unpacking a count of 2 into an
                // object that held 5 leaves slots 2 to 4 with their old data.
                for (int i=0; i<bCount; ++i)
                {
                    ret = astApplicants[i].unpack(ref srcBuf, cutVer);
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
        /// Reads the same leading fields as unpack, but calls disableEndian on srcBuf first, which
        /// unpack does not, and then reads all ten applicant records whatever bCount says, so the
        /// input must hold a fixed block of ten.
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
        		ret = srcBuf.readUInt32(ref this.dwItemId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = srcBuf.readUInt32(ref this.dwItemCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                // bCount is read but not range-checked here; the loop below runs over all ten
                // slots regardless of it.
                ret = srcBuf.readUInt8(ref this.bCount);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                
                for (int i=0; i<10; ++i)
                {
                    ret = astApplicants[i].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when
        /// visualization stops with an error, so a partial dump is still returned.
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
        	// Prints each scalar, then for each of the first bCount applicants an
        	// "[astApplicants]" line with its index followed by that applicant's own fields.
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        	do
        	{
        		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[dwItemId]", @"{0:d}", dwItemId);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[dwItemCount]", @"{0:d}", dwItemCount);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }

                // bCount is printed as two hex digits, so a count of 10 shows as 0x0a.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[bCount]", @"0x{0:x2}", bCount);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
                // The check follows printing, so an out-of-range count still appears in the output
                // before the error is returned.
                if (10 < bCount)
                {
                    ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
                    break;
                }

                for (int i=0; i<bCount; ++i)
                {
                    if (null == astApplicants[i])
                    {
                        continue;
                    }
                    
                    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[astApplicants]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        break;
                    }
                    
                    // Nested applicants get one more indent level; a negative indent is passed on
                    // unchanged instead of being incremented.
                    if (0 > indent)
                    {
                        ret = astApplicants[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        ret = astApplicants[i].visualize(ref destBuf, indent+1, separator);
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
        /// Checks the buffer and wraps it, but the result comes from the overload below.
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
        /// Always returns TDR_ERR_USER_NOT_DEFINE_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_NOT_DEFINE_SIZEINFO;
        }
    }
}
