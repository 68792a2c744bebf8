/*
 * Holds a kick message of an int reason and two 64-bit parameters and converts it between these
 * fields and a binary buffer. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands it to the overload that takes that buffer. That overload
 * writes or reads iReason, then ullPara1, then ullPara2. The cut version decides which fields are
 * present, so pack and unpack must use the same cut version for the bytes to line up. load reads
 * the same layout as unpack but first calls disableEndian on the read buffer, and visualize
 * renders the fields as labelled text.
 */
namespace PkgCS 
{
    using tsf4g_tdr_csharp;

    public class CSServerKick : tsf4g_csharp_interface
    {
        /// <summary>
        /// These two constants bound the cut version. A request of 0 or above 47 is treated as 47,
        /// so every call works with a version from 1 to 47.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 47;
        /// <summary>
        /// A parameter field is present only when the cut version is at least its version number.
        /// Both are 47, so cut versions 1 to 46 carry iReason alone and 47 carries all three
        /// fields.
        /// </summary>
        public static readonly uint VERSION_ullPara1 = 47;
        public static readonly uint VERSION_ullPara2 = 47;
    
        public int iReason;
        public ulong ullPara1;
        public ulong ullPara2;
        
        public CSServerKick()
        {
    
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before writing anything.
        /// buffer and usedSize are updated only when packing succeeds, so on failure the caller's
        /// values stay as passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
                        
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Stops at the first failed write and returns that error. Example: cutVer 0 becomes 47 and
        /// writes a 32-bit reason plus two 64-bit values, while cutVer 5 writes only the reason.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = destBuf.writeInt32(iReason);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullPara1 <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullPara1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_ullPara2 <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullPara2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        /// <summary>
        /// Uses the same argument checks as pack. usedSize is set from the read buffer whether or
        /// not unpacking succeeds, so after a failure it reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = srcBuf.readInt32(ref iReason);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullPara1 <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPara1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // A field that is absent at this cut version is reset to zero, so a reused object
                // keeps no stale parameter. Example: cutVer 10 reads iReason and sets both
                // parameters to 0.
                ullPara1 = 0;
            }

            if (VERSION_ullPara2 <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPara2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullPara2 = 0;
            }

            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calling disableEndian on the caller's read buffer is the only step that differs from
        /// unpack, and the buffer keeps that setting after the call. Fields are otherwise read and
        /// zeroed exactly as in unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = srcBuf.readInt32(ref iReason);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullPara1 <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPara1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullPara1 = 0;
            }

            if (VERSION_ullPara2 <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPara2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullPara2 = 0;
            }

            return iRet;
        }
        
        /// <summary>
        /// The text is assigned to buffer even when an error is returned, so a failed call can hand
        /// back partial text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }

        /// <summary>
        /// Prints each field as a bracketed label and a decimal value, stopping at the first failed
        /// print. All three fields are printed whatever the cut version.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReason]", "{0:d}", iReason);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPara1]", "{0:d}", ullPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPara2]", "{0:d}", ullPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// After the array checks this returns the overload's not-supported error, so sizeInfo is
        /// never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_HISTORY_ON_THIS_VERSION;
        }
    }
}
