/*
 * Encodes, decodes and prints a response holding a short, an sbyte, four int values and two uint
 * values, the last of which, dwServertime, depends on the version. The byte[] overloads check the
 * array, wrap it in a TDR buffer and call the buffer-based overloads. Those overloads normalise
 * cutVer and then move the fields one at a time in a fixed order, stopping at the first error.
 * dwServertime is written and read only when the effective cutVer is at least
 * VERSION_dwServertime; otherwise the decoders reset it to 0. load repeats unpack after disabling
 * endian handling on the read buffer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSDotaPVPBtlReportRes : tsf4g_csharp_interface
    {
        public CSDotaPVPBtlReportRes()
        {
        }

        /// <summary>
        /// Does no initialisation: it returns TDR_NO_ERROR and leaves every field as it was, so a
        /// reused instance keeps its old values until the next decode.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, such as size 32
            // against a 16-byte array; a smaller size is accepted.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
            // The caller's buffer and usedSize change only on success, so after a failed pack both
            // keep their earlier values.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the newest layout: 0 and 500 both become
            // 118, while 60 stays 60 and passes the BASEVERSION check.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }
            // The order of these writes defines the byte layout. unpack and load read in exactly
            // this order, so reordering or inserting a field in one place without the others makes
            // every later field decode from the wrong bytes.
            iRet = destBuf.writeInt16(nResult); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeInt8(chIsWin); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeInt32(iOldDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeInt32(iDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeInt32(iHistoryRankValue_Old); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeInt32(iHistoryRankValue_New); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = destBuf.writeUInt32(dwCanAwardDiamondNum); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            // dwServertime is written only when cutVer is at least VERSION_dwServertime (118). A
            // cutVer of 0, normalised to 118, includes it, while a cutVer of 117 stops after
            // dwCanAwardDiamondNum.
            if(!(VERSION_dwServertime > cutVer))
            {
            iRet = destBuf.writeUInt32(dwServertime); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // usedSize is assigned even when unpacking fails, reporting how far the read buffer
            // got before it stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }

            // A failed read returns at once, so the fields read before it hold new values and the
            // later ones keep their previous values.
            iRet = srcBuf.readInt16(ref nResult); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt8(ref chIsWin); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iOldDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iHistoryRankValue_Old); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iHistoryRankValue_New); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readUInt32(ref dwCanAwardDiamondNum); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            // Nothing in the bytes records whether dwServertime is present, so the reader must
            // pass the same effective cutVer the writer used. With cutVer 100 no bytes are read
            // here and the else branch clears any stale value.
            if(!(VERSION_dwServertime > cutVer))
            {
            iRet = srcBuf.readUInt32(ref dwServertime); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}
            }
            else // added version字段必须赋默认值,这里赋字段的默认值
            {dwServertime = 0;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
        {
            // Disabling the buffer's endian handling before any read is the only difference from
            // unpack; the version rules and the field order are identical.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }

            iRet = srcBuf.readInt16(ref nResult); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt8(ref chIsWin); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iOldDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iHistoryRankValue_Old); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readInt32(ref iHistoryRankValue_New); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = srcBuf.readUInt32(ref dwCanAwardDiamondNum); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            // Same version gate as unpack: at cutVer 118 or higher four more bytes are read as
            // dwServertime; below that it is set to 0.
            if(!(VERSION_dwServertime > cutVer))
            {
            iRet = srcBuf.readUInt32(ref dwServertime); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}
            }
            else // added version字段必须赋默认值,这里赋字段的默认值
            {dwServertime = 0;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is returned even when a printVariable call fails, so buffer may hold only
            // the fields printed before the error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[nResult]", "{0:d}", nResult); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            // chIsWin alone is printed as two hex digits, while the other fields use {0:d}.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[chIsWin]", "0x{0:x2}", chIsWin); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iOldDotaPVPRankValue]", "{0:d}", iOldDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iDotaPVPRankValue]", "{0:d}", iDotaPVPRankValue); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iHistoryRankValue_Old]", "{0:d}", iHistoryRankValue_Old); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iHistoryRankValue_New]", "{0:d}", iHistoryRankValue_New); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCanAwardDiamondNum]", "{0:d}", dwCanAwardDiamondNum); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            // dwServertime is printed whatever version was decoded, so text from an older-version
            // decode shows it as 0.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwServertime]", "{0:d}", dwServertime); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_UNKOWN_ERROR for every input and never assigns sizeInfo; once its
            // checks pass, the byte[] overload above returns the same result.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
        }

        /// <summary>
        /// Each field's C# type matches the calls that move it, for example short with writeInt16
        /// and readInt16. Changing a type therefore means changing pack, unpack and load together.
        /// </summary>
        public short nResult;
        public sbyte chIsWin;
        public int iOldDotaPVPRankValue;
        public int iDotaPVPRankValue;
        public int iHistoryRankValue_Old;
        public int iHistoryRankValue_New;
        public uint dwCanAwardDiamondNum;
        public uint dwServertime;
        /// <summary>
        /// Minimum effective cutVer at which dwServertime is on the wire; it equals CURRVERSION, so
        /// only the newest layout carries the field.
        /// </summary>
        public static readonly uint VERSION_dwServertime = (uint)(118);

        public static readonly uint BASEVERSION = (uint)(1);
        /// <summary>
        /// Range of accepted cutVer values: anything above 118, and 0, is treated as 118, and
        /// values from 1 to 117 select the layout without dwServertime.
        /// </summary>
        public static readonly uint CURRVERSION = (uint)(118);
    }
}
