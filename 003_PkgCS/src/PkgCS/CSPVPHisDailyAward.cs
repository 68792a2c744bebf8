/*
 * Holds four values (dwDailyHistoryAwardID, dwTimeStamp, bPVPLevel, bPVPStar) and moves them
 * between TDR byte buffers and a text dump. Its byte[] overloads check the array against size,
 * build a TdrWriteBuf or TdrReadBuf, and call the buffer-level overloads that do the field work.
 * pack writes, and unpack and load read, the fields in one fixed order. The two byte fields appear
 * only when the effective cutVer is at least 149, so a record is either two 32-bit values, for
 * cutVer 1 to 148, or all four fields, for 149.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPVPHisDailyAward : tsf4g_csharp_interface
    {
        /// <summary>
        /// Unsigned 32-bit and always first in the record.
        /// </summary>
        public uint dwDailyHistoryAwardID;
        /// <summary>
        /// Unsigned 32-bit and always second, present at every supported version.
        /// </summary>
        public uint dwTimeStamp;
        /// <summary>
        /// Part of the record only from VERSION_bPVPLevel on; older layouts leave it at 0 after
        /// reading.
        /// </summary>
        public byte bPVPLevel;
        /// <summary>
        /// Follows bPVPLevel and is gated the same way by VERSION_bPVPStar.
        /// </summary>
        public byte bPVPStar;

        public CSPVPHisDailyAward()
        {
        }

        /// <summary>
        /// A no-op that leaves the fields unchanged and reports TDR_NO_ERROR.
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

            // Fails with TDR_ERR_INDEX_OVERFLOW for a null or empty array or when size exceeds its
            // length; nothing is written then.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            destBuf = new TdrWriteBuf(ref buffer,size);
            
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            // On failure the caller's buffer and usedSize are not updated.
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

            // A cutVer of 0 means the newest layout, and values above 149 are lowered to 149. A
            // request for cutVer 500 therefore packs all four fields.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


	
            iRet = destBuf.writeUInt32(this.dwDailyHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


	
            iRet = destBuf.writeUInt32(this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }

            // Below version 149 this block and the following one are skipped, so the output stops
            // after dwTimeStamp. Unpacking such data needs a cutVer under 149 as well, or the
            // reader would look for two further bytes.
            if (VERSION_bPVPLevel <= cutVer)
            {
				iRet = destBuf.writeUInt8(this.bPVPLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
              	      return iRet;
				}
            }
            // Shares version 149 with bPVPLevel, so the two bytes are always present or absent
            // together.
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
            // Set even when unpack fails, so it tells how many bytes were consumed up to the
            // error.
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


	
            iRet = srcBuf.readUInt32(ref this.dwDailyHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


	
            iRet = srcBuf.readUInt32(ref this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }
            // If the requested version predates the field, it is set to 0 instead of keeping an
            // older value held by this object.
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
            // bPVPStar follows the same rule: read when present, otherwise zeroed.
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
            // This call is the only difference from unpack; everything after it mirrors unpack
            // step for step.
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


            iRet = srcBuf.readUInt32(ref this.dwDailyHistoryAwardID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


            iRet = srcBuf.readUInt32(ref this.dwTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }

            // For cutVer below 149, both bytes are zeroed here and no further input is taken.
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
            // Assigned regardless of the result, so a failed dump still returns whatever text was
            // produced.
            buffer = destBuf.getVisualBuf();
            return iRet;
        
        }


        public TdrError.ErrorType visualize(
                    ref TdrVisualBuf destBuf, 
                    int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            

            // The two 32-bit fields are printed in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[dwDailyHistoryAwardID]","{0:d}",
                this.dwDailyHistoryAwardID);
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

            // Bytes print as 0x followed by two lowercase hex digits; a bPVPLevel of 3 appears as
            // 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[bPVPLevel]","0x{0:x2}",
                this.bPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Printed even if the record was read at a version without this field, in which case
            // it shows 0x00.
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
            // Unlike the other byte[] overloads, a null buffer is not tested, so GetLength throws
            // NullReferenceException.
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
            // Returns TDR_ERR_NO_CUTVER_INFO_IN_METALIB on every call, without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NO_CUTVER_INFO_IN_METALIB;
        }

        /// <summary>
        /// An effective cutVer always lies between BASEVERSION and CURRVERSION. The VERSION_
        /// constants mark the version from which each byte field is included.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 149;
        public static readonly uint VERSION_bPVPLevel = 149;
        public static readonly uint VERSION_bPVPStar = 149;
    }
}
