/*
 * Holds four values (iPVPHistoryAwardID, dwTimeStamp, bPVPLevel, bPVPStar) and converts them to
 * and from TDR byte buffers and a text dump. The byte[] entry points validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and delegate to the field-level overloads. pack, unpack and load
 * all handle the fields in the same fixed order. Each of the two byte fields takes part only when
 * the effective cutVer reaches its VERSION_ constant, 149. This gives two layouts: at cutVer 1 to
 * 148 only the two 32-bit values are exchanged, and at 149 all four are.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPVPHisAward : tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed 32-bit and always exchanged first; readers depend on this position.
        /// </summary>
        public int iPVPHistoryAwardID;
        /// <summary>
        /// Unsigned 32-bit and always exchanged second, at every supported version.
        /// </summary>
        public uint dwTimeStamp;
        /// <summary>
        /// Exchanged only when the effective cutVer is at least VERSION_bPVPLevel; below that,
        /// unpack and load reset it to 0.
        /// </summary>
        public byte bPVPLevel;
        /// <summary>
        /// Gated like bPVPLevel, by VERSION_bPVPStar, and always placed after it.
        /// </summary>
        public byte bPVPStar;

        public CSPVPHisAward()
        {
        }

        /// <summary>
        /// Does nothing to the fields; they keep their current values, and the call always reports
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
        TdrWriteBuf destBuf;

            // Null, empty, or size larger than the array fails with TDR_ERR_INDEX_OVERFLOW before
            // any writing starts.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            destBuf = new TdrWriteBuf(ref buffer,size);
            
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            // The caller's buffer and usedSize change only when every field was written.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr(); 
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(
                    ref TdrWriteBuf destBuf, 
                    uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above 149, selects the full layout. For example, cutVer
            // 200 becomes 149, and all four fields are written.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


	
            iRet = destBuf.writeInt32(this.iPVPHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


	
            iRet = destBuf.writeUInt32(this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }

            // For cutVer 1 to 148, this block and the next are skipped, so the packed record ends
            // after dwTimeStamp. The reading side must use a cutVer in the same range to stay
            // aligned.
            if (VERSION_bPVPLevel <= cutVer)
            {
				iRet = destBuf.writeUInt8(this.bPVPLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
              	      return iRet;
				}
            }
            // Both byte fields share version 149, so either both are written or neither is.
            if (VERSION_bPVPStar <= cutVer)
            {
				iRet = destBuf.writeUInt8(this.bPVPStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
              	      return iRet;
				}
            }

            return iRet;

        }

        public TdrError.ErrorType unpack(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
        TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // Reported even on failure, giving the number of bytes consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(
                   ref TdrReadBuf srcBuf, 
                   uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


	
            iRet = srcBuf.readInt32(ref this.iPVPHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


	
            iRet = srcBuf.readUInt32(ref this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }
            // When the field is outside the requested version, the member is zeroed instead of
            // keeping a value from an earlier read into this object.
            if (VERSION_bPVPLevel <= cutVer)
            {
				iRet = srcBuf.readUInt8(ref this.bPVPLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
                    return iRet;
				}
            }
            else
            {
                this.bPVPLevel = 0;
            }
            // Same rule for bPVPStar: read at 149, otherwise set to 0 without consuming input.
            if (VERSION_bPVPStar <= cutVer)
            {
				iRet = srcBuf.readUInt8(ref this.bPVPStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
                    return iRet;
				}
            }
            else
            {
                this.bPVPStar = 0;
            }

            return iRet;

        }

        public TdrError.ErrorType load(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType load(
                   ref TdrReadBuf srcBuf, 
                   uint cutVer)
        {
            // The only step that sets load apart from unpack; the field order and version gating
            // below are identical.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


            iRet = srcBuf.readInt32(ref this.iPVPHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


            iRet = srcBuf.readUInt32(ref this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }

            // As in unpack, for cutVer below 149 both bytes become 0 and nothing more is read.
            if (VERSION_bPVPLevel <= cutVer)
            {
				iRet = srcBuf.readUInt8(ref this.bPVPLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
                    return iRet;
				}
            }
            else
            {
                this.bPVPLevel = 0;
            }
            if (VERSION_bPVPStar <= cutVer)
            {
				iRet = srcBuf.readUInt8(ref this.bPVPStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
                    return iRet;
				}
            }
            else
            {
                this.bPVPStar = 0;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(
                    ref string buffer, 
                    int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            // The dump is returned even if a field fails to print, so it may be incomplete.
            buffer = destBuf.getVisualBuf();
            return iRet;
        
        }


        public TdrError.ErrorType visualize(
                    ref TdrVisualBuf destBuf, 
                    int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            

            // The two 32-bit fields print in decimal under their bracketed names.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[iPVPHistoryAwardID]","{0:d}",
                this.iPVPHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[dwTimeStamp]","{0:d}",
                this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Byte fields print as two-digit lowercase hex, so a bPVPLevel of 10 shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[bPVPLevel]","0x{0:x2}",
                this.bPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Printed whatever cutVer was used to read it, so a record unpacked below version 149
            // shows 0x00 here.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[bPVPStar]","0x{0:x2}",
                this.bPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;


        }

        public TdrError.ErrorType getSizeInfo(
                    byte[] buffer, 
                    int size,
                    ref uint sizeInfo)
        {
            // No null test here; a null buffer makes GetLength throw NullReferenceException
            // instead of returning an error code.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
                    TdrReadBuf srcBuf, 
                    ref uint sizeInfo)
        {
            // Always returns TDR_ERR_NO_CUTVER_INFO_IN_METALIB and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_NO_CUTVER_INFO_IN_METALIB;
        }

        /// <summary>
        /// cutVer is clamped into the range from BASEVERSION to CURRVERSION; each VERSION_ constant
        /// is the first cutVer at which its field is included.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 149;
        public static readonly uint VERSION_bPVPLevel = 149;
        public static readonly uint VERSION_bPVPStar = 149;
    }
}
