/*
 * Carries one 64-bit identifier, ullTroopId, through the tsf4g TDR buffers; the field and the
 * version constants are declared at the end of the class. The byte-array overloads validate the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the stream overloads, which clamp
 * cutVer and then write or read the eight-byte field. load repeats unpack after calling
 * disableEndian on the reader. Its error codes differ from the other messages here: a bad array
 * gives TDR_ERR_INVALID_IO_BUFF_ARGUMENT, a version that is too low gives
 * TDR_ERR_WRONG_VERSION_BEFORE_CUT, and getSizeInfo reports
 * TDR_ERR_CANNOT_GET_SIZEINFO_FROM_VARIABLE_STRING_TYPE.
 */
namespace PkgCS
{
    public class CSTroopsStateDoneReq : tsf4g_csharp_interface
    {

        public CSTroopsStateDoneReq(){
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
          // construct reports success without changing ullTroopId.
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          {
          }
          return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size above the array's length, fails with
            // TDR_ERR_INVALID_IO_BUFF_ARGUMENT rather than the TDR_ERR_INVALID_BUFFER_PARAMETER
            // that the other messages return.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are handed back only when the write succeeded.
            if (nRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // A cutVer of 0, or one above CURRVERSION, selects the newest layout, so 0 and 6 both
          // become 1.
          if( cutVer == 0 || CURRVERSION < cutVer ) 
            cutVer = CURRVERSION;
            
          // Callers that check for a version error must test for TDR_ERR_WRONG_VERSION_BEFORE_CUT
          // here, not TDR_ERR_CUTVER_TOO_SMALL.
          if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
          nRet = destBuf.writeUInt64(ullTroopId);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;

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
            // usedSize is set even when unpack fails, which shows how far the reader got.
            usedSize = destBuf.getUsedSize();

            return nRet;

        }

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

          return nRet;
        }

        public   tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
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

            // Called before the version check, so it happens even when load then fails on cutVer.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( cutVer == 0 || CURRVERSION < cutVer ) 
                cutVer = CURRVERSION;
            
            if( BASEVERSION > cutVer )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
            nRet = srcBuf.readUInt64(ref ullTroopId);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;

            return nRet;
        }
         public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
          {
                        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
          return nRet;
        }

       public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // The ID prints in decimal, so 42 shows as 42.
          nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[ullTroopId]", "{0:d}", ullTroopId);
          if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          return nRet;
        }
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
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
          // The method always returns this code and leaves sizeInfo as passed in.
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SIZEINFO_FROM_VARIABLE_STRING_TYPE;
        }

        public ulong  ullTroopId ;/*出征请求中包含的唯一标识 */

        // TDR_VERSION = 1
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Both constants are 1, so after clamping, every cutVer the serializers above use is 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
    }
}
