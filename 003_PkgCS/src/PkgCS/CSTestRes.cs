/*
 * Carries a single int result and converts it between that field and a binary buffer. The
 * byte-array entry points check the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to
 * the overload that takes that buffer. pack writes iResult as a 32-bit value; unpack and load read
 * it back, and load first calls disableEndian on the read buffer. Both version constants are 1, so
 * every cut version gives the same layout.
 */
namespace PkgCS 
{
    using tsf4g_tdr_csharp;

    public class CSTestRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Any cut version of 0 or above 1 is replaced by CURRVERSION, so callers can pass 0 to get
        /// the current layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        public int iResult;
        
        public CSTestRes()
        {
    
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// written back only after a successful pack and are left untouched on failure.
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
        /// The single field is the whole message, so a successful call adds exactly one 32-bit
        /// integer to destBuf.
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

            iRet = destBuf.writeInt32(iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// usedSize is taken from the read buffer even when reading fails, so the caller can see
        /// how far reading got.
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

        /// <summary>
        /// Reads the one field that pack writes. With a single version there are no absent fields
        /// to reset to zero.
        /// </summary>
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

            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// disableEndian is applied to the caller's read buffer before reading and stays set on it
        /// afterwards. Apart from that, the read matches unpack.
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

            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// The text is assigned to buffer whether or not printing succeeded.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }

        /// <summary>
        /// iResult is printed in decimal after a bracketed label.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Checks the array and then returns the overload's not-supported error, leaving sizeInfo
        /// unassigned.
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
