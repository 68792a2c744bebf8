/*
 * Holds up to 100 GangApplyContext entries plus a 16-bit count, and converts them to and from byte
 * arrays and readable text. The byte[] overloads of pack, unpack and load check the array, wrap it
 * in a TDR read or write buffer and delegate to the buffer overloads. Those overloads normalize
 * cutVer, then handle wCount followed by the entries in index order, and stop at the first error
 * code. pack, unpack and visualize touch only the first wCount entries and refuse counts above
 * 100, while load reads the count and then all 100 slots. The constructor fills every slot, so the
 * per-entry calls have objects to work on from the start.
 */
using System;

namespace PkgCS
{
    public class GangApplyDetailInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading astDetail entries that pack, unpack and visualize process; for
        /// example, wCount 3 means only astDetail[0] to astDetail[2] are written or read.
        /// </summary>
        public ushort wCount;
        /// <summary>
        /// Fixed capacity of 100; load indexes all 100 slots and pack indexes up to wCount, so the
        /// array must keep this length.
        /// </summary>
        public GangApplyContext[] astDetail;

        public GangApplyDetailInfo()
        {
            // Every slot is allocated up front because pack, unpack and load call methods on the
            // entries without checking for null.
            astDetail = new GangApplyContext[100];
            for (int i = 0; i < 100; ++i)
            {
                astDetail[i] = new GangApplyContext();
            }
        }

        /// <summary>
        /// Allocation already happens in the constructor, so this only reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; a smaller size is
            // accepted, so a 10-byte array with size 4 allows at most 4 bytes of output.
            if (((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = pack(ref  srcBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
             // buffer and usedSize are updated only on success; after a failure the caller's
             // usedSize keeps its old value.
             buffer = srcBuf.getBeginPtr();
             usedSize = srcBuf.getUsedSize();
             }
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; since both version constants
            // are 1, any input ends up as 1 (0 becomes 1, 5 becomes 1), and the too-small check
            // below cannot fire.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The count goes first, so a reader knows how many entries follow.
            iRet = destBuf.writeUInt16((UInt16)wCount);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // astDetail has only 100 slots, so any larger count is refused before any entry is
            // indexed.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each entry gets the normalized cutVer and writes itself into the same buffer, right
            // after the previous entry.
            for (int i = 0; i < wCount; ++i)
            {
                iRet = astDetail[i].pack(ref destBuf, cutVer);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = unpack(ref  srcBuf, cutVer); 
            // Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading
            // got.
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // wCount is read straight into the field, so on a later failure the object keeps the
            // new count and any entries already read.
            iRet = srcBuf.readUInt16( ref wCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // A stream count such as 150 is rejected here before any entry is read, although
            // wCount already holds 150.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCount; ++i)
            {
                iRet = astDetail[i].unpack(ref srcBuf, cutVer);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = load(ref  srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Byte-order handling is switched off on the shared read buffer before any field is
            // read; each nested entry load does the same on that buffer.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Here the count is neither range-checked nor used to limit the loop below.
            iRet = srcBuf.readUInt16( ref wCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
           
            // All 100 entries are read whatever wCount says, so the input must hold 100 complete
            // entries; wCount 2 still reads 100.
            for (int i = 0; i < 100; ++i)
            {
                iRet = astDetail[i].load(ref srcBuf, cutVer);
                if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The text is copied out even if visualizing fails, so the caller can get partial
            // output.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = visualize(ref  destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

           iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                                      "[wCount]", "{0:d}", wCount);
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The same 100 limit as pack; the count line is already printed when this refuses.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCount; ++i)
            {
                // A slot set to null through the public array is skipped instead of printed.
                if (null == astDetail[i]){ continue; } 
                // Prints an index header for the entry; the entry's own fields follow it.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                              "[astDetail]", i, true);
                if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged; otherwise nested entries print one
                // level deeper, so indent 2 gives entries at 3.
                if (0 > indent) {
                    iRet = astDetail[i].visualize(ref destBuf, indent, separator);
                }else{
                    iRet = astDetail[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
	
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Refuses an empty array or a size beyond its length before wrapping it for the buffer
            // overload.
            if (((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
