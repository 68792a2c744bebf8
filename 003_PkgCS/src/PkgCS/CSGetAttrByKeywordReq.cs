/*
 * Converts a record holding a single signed 32-bit iAttrtype to and from TDR binary buffers, and
 * prints it as text. The byte-array overloads validate the array, wrap it in a read or write
 * buffer and delegate to the buffer overloads. Those overloads normalize cutVer and then move the
 * one field. pack and unpack share the same four-byte layout. load differs from unpack only in
 * switching off endian handling on the read buffer before reading. There is no nested struct, so
 * nothing is allocated at construction.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetAttrByKeywordReq: tsf4g_csharp_interface
    {
       /// <summary>
       /// The whole encoded record: exactly four bytes, so a successful pack reports a usedSize of
       /// 4.
       /// </summary>
       public int iAttrtype;

        /// <summary>
        /// Both constants are 1, so the version check maps every cutVer to 1. For example, 0 and 9
        /// both become 1, and the mismatch error needs a BASEVERSION above 1.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success and leaves iAttrtype as it is.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return Ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            // Refuses a null array, an empty array, or a size beyond the array's length.
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Only a successful pack replaces the caller's buffer reference and usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or a value past CURRVERSION, falls back to the current version.
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            // The field is written in the same position that unpack and load read it from, so the
            // layouts stay matched.
            Ret = destBuf.writeInt32(iAttrtype);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is updated whether or not the read succeeded, unlike in the pack wrapper.
            usedSize = srcBuf.getUsedSize();
            return ret;
       }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            // If the buffer holds fewer than four readable bytes, the error is returned and
            // iAttrtype is not assigned by this method.
            Ret = srcBuf.readInt32(ref iAttrtype);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
       }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            // Endian handling is switched off before the version check, so the caller's buffer is
            // affected even when a version error follows.
            srcBuf.disableEndian();
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            Ret = srcBuf.readInt32(ref iAttrtype);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            // The text is handed back even if formatting reported an error.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints iAttrtype in decimal with the "{0:d}" format at the given indent.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttrtype]", "{0:d}", iAttrtype);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo){
	        // This overload has no null test, so a null buffer throws NullReferenceException from
	        // GetLength rather than returning an error code.
	        if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret=getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo){
            // Always returns TDR_ERR_NO_AUTOMATIC_SIZE and leaves sizeInfo unset.
            return TdrError.ErrorType.TDR_ERR_NO_AUTOMATIC_SIZE;
        }

    }
}
