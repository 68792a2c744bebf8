/*
 * Converts a three-field reply (a 64-bit troop id, a 16-bit result and an 8-bit progress value) to
 * and from TDR byte buffers, and renders it as readable text. Each array-taking wrapper first
 * checks the buffer and size, then wraps the array in a TdrWriteBuf or TdrReadBuf and hands it to
 * its buffer-level overload. That overload clamps cutVer and handles the fields in the fixed
 * order, stopping at the first error. load differs from unpack only in switching off endian
 * conversion on the reader first. The public fields are the only state, shared by every method.
 */
namespace PkgCS
{
    /// <summary>
    /// Reply for the request above. The wire order is fixed as ullTroopId (8 bytes), wResult (2
    /// bytes), bTroopProgress (1 byte), 11 bytes in total; pack, unpack and load must keep this
    /// same order.
    /// </summary>
    public class CSTroopsStateDoneRes : tsf4g_csharp_interface
    {

        /// <summary>
        /// All three fields keep their zero defaults, so a fresh instance packs as 11 zero bytes.
        /// </summary>
        public CSTroopsStateDoneRes(){
        }

        /// <summary>
        /// There is nothing to reset here, so construct leaves all three fields as they are and
        /// always succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          {
          }
          return nRet;
        }

        /// <summary>
        /// buffer and usedSize are reassigned only on success, so after a failure usedSize still
        /// holds whatever the caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // size may be smaller than the array to limit the region written; a null or empty
            // array, or a size above the array length, is rejected before any write.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            if (nRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                // usedSize is the count the writer reports, which is 11 for this message when
                // packing starts on a fresh buffer.
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // cutVer values of 0 or above CURRVERSION become CURRVERSION; for example 0 and 5 both
          // become 1. With both constants at 1, the BASEVERSION check below cannot fail, and
          // cutVer selects no fields.
          if( cutVer == 0 || CURRVERSION < cutVer ) 
            cutVer = CURRVERSION;
            
          if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
          // The field order here must match unpack and load exactly; reordering these writes
          // changes the 11-byte layout for every peer.
          nRet = destBuf.writeUInt64(ullTroopId);
          // Each failed write returns at once, so bytes from earlier fields may already sit in the
          // buffer.
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          nRet = destBuf.writeUInt16(wResult);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          nRet = destBuf.writeUInt8(bTroopProgress);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;

          // Every failure has already returned, so nRet is TDR_NO_ERROR here.
          return nRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0) ))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = unpack(ref destBuf, cutVer);
            // usedSize is set even when unpacking fails, so after a short buffer it counts only
            // the bytes consumed before the failing read.
            usedSize = destBuf.getUsedSize();

            return nRet;

        }

        /// <summary>
        /// The reader's endian setting is left as the caller set it; only load changes it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          if( cutVer == 0 || CURRVERSION < cutVer ) 
            cutVer = CURRVERSION;
            
          if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
          nRet = srcBuf.readUInt64(ref ullTroopId);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          // If a read fails partway, the fields already decoded keep their new values and the rest
          // keep their old ones.
          nRet = srcBuf.readUInt16(ref wResult);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          nRet = srcBuf.readUInt8(ref bTroopProgress);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;

          return nRet;
        }

        public   tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The checks and the usedSize handling match the unpack wrapper, but the bytes are
            // read through load, so no byte-order conversion is applied.
            if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0) ))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {

            // Raw load skips byte-order conversion for all three fields, including the 8-byte and
            // 2-byte ones.
            srcBuf.disableEndian();
            // disableEndian has already run at this point, so even a version error below returns
            // with the reader's mode changed.
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( cutVer == 0 || CURRVERSION < cutVer ) 
                cutVer = CURRVERSION;
            
            if( BASEVERSION > cutVer )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
            nRet = srcBuf.readUInt64(ref ullTroopId);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
            nRet = srcBuf.readUInt16(ref wResult);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
            nRet = srcBuf.readUInt8(ref bTroopProgress);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;

            return nRet;
        }
         public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
          {
                        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // A fresh TdrVisualBuf is used for each call, and buffer is assigned even on error, so
            // a partial dump comes back together with the failure code.
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
          return nRet;
        }

       /// <summary>
       /// Writes one labelled line per field in wire order; ullTroopId and wResult use the decimal
       /// format "{0:d}".
       /// </summary>
       public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[ullTroopId]", "{0:d}", ullTroopId);
          if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[wResult]", "{0:d}", wResult);
          if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          // The progress byte is printed in two-digit hex, for example 5 as "0x05", while the
          // identifier and result are printed in decimal.
          nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[bTroopProgress]", "0x{0:x2}", bTroopProgress);
          if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          return nRet;
        }
        /// <summary>
        /// Null is not tested here, so a null buffer throws at GetLength instead of returning an
        /// error code. A valid buffer still ends in the failure from the overload below, and
        /// sizeInfo is never written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
           if ( 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;

        }
        /// <summary>
        /// This type has no size-prefix field either, so this always returns the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SIZEINFO_FROM_VARIABLE_STRING_TYPE;
        }

        /// <summary>
        /// Packed as 8 bytes, so the full ulong range travels unchanged.
        /// </summary>
        public ulong  ullTroopId ;/*出征请求中包含的唯一标识 */
        /// <summary>
        /// Packed as 2 bytes, so values run from 0 to 65535.
        /// </summary>
        public ushort  wResult ;/*出征响应中的结果 */
        /// <summary>
        /// This is a single byte, so the progress value must stay between 0 and 255.
        /// </summary>
        public byte  bTroopProgress;/*出征部队的状态*/
        // TDR_VERSION = 1
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// No field is gated on cutVer, so raising CURRVERSION alone would not change the 11-byte
        /// layout.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
    }
}
