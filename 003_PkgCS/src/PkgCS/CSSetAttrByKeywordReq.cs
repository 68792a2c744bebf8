/*
 * Converts a record of a signed 32-bit iSubkey followed by a nested CSAttrdata to and from TDR
 * binary buffers, and renders it as indented text. The byte-array overloads validate their input,
 * wrap the array in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those
 * overloads normalize cutVer, handle iSubkey and then call the same-named method on stAttrdata
 * with that version. They return the first error met. load matches unpack except that it first
 * disables endian handling on the read buffer.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSSetAttrByKeywordReq: tsf4g_csharp_interface
    {
       /// <summary>
       /// Encoded as the first four bytes, before stAttrdata.
       /// </summary>
       public int iSubkey;
       public CSAttrdata stAttrdata;

       /// <summary>
       /// Creates stAttrdata because pack, unpack, load and visualize call its methods without
       /// checking for null.
       /// </summary>
       public CSSetAttrByKeywordReq()
       {
           stAttrdata = new CSAttrdata();
       }
        /// <summary>
        /// With BASE and CURR both 1, each codec method turns any cutVer into 1, for example 0 into
        /// 1 and 4 into 1. The mismatch branch needs a BASEVERSION above 1 to trigger.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success without resetting any field.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return Ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is refused before any
            // buffer is built.
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Only on success are buffer and usedSize overwritten; a failed pack leaves both
                // as the caller passed them.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or a newer one, is clamped to CURRVERSION.
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            // This write order is the wire format mirrored by unpack and load, so a change here
            // must be matched in both.
            Ret = destBuf.writeInt32(iSubkey);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // stAttrdata is packed with the same normalized version as its parent.
            Ret = stAttrdata.pack(ref destBuf,cutVer);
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
            // usedSize is updated even after a failed unpack, showing how far reading advanced.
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


            // A failure here returns before stAttrdata is read, so it keeps its earlier values.
            Ret = srcBuf.readInt32(ref iSubkey);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            Ret = stAttrdata.unpack(ref srcBuf,cutVer);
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
            // Called before the version check, so endian handling on the caller's buffer is
            // switched off even if this method then fails on version. This call is the only
            // difference from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            Ret = srcBuf.readInt32(ref iSubkey);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // The nested load keeps stAttrdata on the same load path as its parent.
            Ret = stAttrdata.load(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            // The text gathered so far is returned even when visualize failed.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubkey]", "{0:d}", iSubkey);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrdata]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            // A negative indent is passed down as is. Otherwise the nested fields go one level
            // deeper: indent 1 prints iSubkey at 1 and stAttrdata's fields at 2.
            if(0 > indent){
                ret = stAttrdata.visualize(ref destBuf, indent, separator);
            }else{
                ret = stAttrdata.visualize(ref destBuf, indent+1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo){
	        // Lacks the null test of the other wrappers, so a null buffer throws
	        // NullReferenceException from GetLength.
	        if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret=getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo){
            // Always returns TDR_ERR_NO_AUTOMATIC_SIZE and never assigns sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NO_AUTOMATIC_SIZE;
        }

    }
}
