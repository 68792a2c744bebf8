/*
 * Holds a request made of two 16-bit identifiers and converts it to and from the TDR buffer types.
 * pack writes wAreaID and then wTreasureBoxID, while unpack and load read them back into the same
 * fields in that order. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and delegates to the buffer overload. That overload clamps the requested version,
 * then handles one field at a time and stops at the first error. visualize renders both fields as
 * labelled text through TdrBufUtil.printVariable.
 */
namespace PkgCS
{
    using System;
    using tsf4g_tdr_csharp;
    
    
    // Generate PkgCS.CSPureModeTBReq
    public class CSPureModeTBReq : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; since
        /// both are 1, every incoming cutVer ends up as 1 after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Declaration order matches wire order: wAreaID is written and read before wTreasureBoxID,
        /// and pack, unpack and load must all keep that order.
        /// </summary>
        public ushort wAreaID;
        
        public ushort wTreasureBoxID;

        public CSPureModeTBReq()
        {
        }
        
        /// <summary>
        /// Leaves both fields untouched and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or zero-length array, or a size larger than the array (for example size 8
            // with a 4-element array), returns TDR_ERR_OUT_OF_MEMROY before any buffer is built.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // buffer and usedSize are assigned only on success, so after a failed pack the
                // caller's array reference and usedSize keep their earlier values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION: 0 becomes 1 and 7
            // becomes 1, while 1 stays 1.
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(CSPureModeTBReq.CURRVERSION) > 0)))
            {
                cutVer = CSPureModeTBReq.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(CSPureModeTBReq.BASEVERSION) < 0)))
            {
                // With BASEVERSION equal to CURRVERSION, the clamped cutVer is always 1, so this
                // return would be reached only if BASEVERSION rose above the clamped value.
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            iRet = destBuf.writeUInt16(this.wAreaID);
            // Each write result is checked before the next write, so a failure on wAreaID returns
            // that error code and leaves wTreasureBoxID unwritten.
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(this.wTreasureBoxID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so the caller gets whatever
            // srcBuf.getUsedSize reports at the point of the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(CSPureModeTBReq.CURRVERSION) > 0)))
            {
                cutVer = CSPureModeTBReq.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(CSPureModeTBReq.BASEVERSION) < 0)))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            // Reads go straight into the fields by ref, so if the second read fails, wAreaID
            // already holds the new value and wTreasureBoxID keeps its old one.
            iRet = srcBuf.readUInt16(ref this.wAreaID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wTreasureBoxID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the same two fields in the same order as unpack, but first calls disableEndian on
        /// srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disable Endian 
            srcBuf.disableEndian();
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(CSPureModeTBReq.CURRVERSION) > 0)))
            {
                cutVer = CSPureModeTBReq.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(CSPureModeTBReq.BASEVERSION) < 0)))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            iRet = srcBuf.readUInt16(ref this.wAreaID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wTreasureBoxID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is created on each call, and its text is assigned to buffer even
            // when printing stops partway on an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // {0:d} prints the value in decimal, so a wAreaID of 12 appears as 12 after the
            // [wAreaID] label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAreaID]", "{0:d}", this.wAreaID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTreasureBoxID]", "{0:d}", this.wTreasureBoxID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        //  Get Variable Size Function 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Declare and Initialize Variable
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_FAILED_TYPE_REFERTOR without reading srcBuf, so sizeInfo keeps
            // whatever value the caller passed in.
            return TdrError.ErrorType.TDR_ERR_FAILED_TYPE_REFERTOR;
        }
    }
}
