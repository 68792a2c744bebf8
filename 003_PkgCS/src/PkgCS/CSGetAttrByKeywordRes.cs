/*
 * Converts a record of a signed 32-bit iResult followed by a nested CSAttrdata to and from TDR
 * binary buffers, and renders it as indented text. The byte-array overloads check their arguments,
 * wrap the array in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads. These
 * normalize cutVer, move iResult first and then call the same-named method on stAttrdata with that
 * version. The first failing step ends the call with its error code. load differs from unpack only
 * in disabling endian handling on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetAttrByKeywordRes: tsf4g_csharp_interface
    {
       /// <summary>
       /// Occupies the first four bytes of the encoding, ahead of stAttrdata's bytes.
       /// </summary>
       public int iResult;
       public CSAttrdata stAttrdata;

       /// <summary>
       /// stAttrdata is allocated here because every codec and visualize method calls into it
       /// without a null check.
       /// </summary>
       public CSGetAttrByKeywordRes()
       {
           stAttrdata = new CSAttrdata();
       }
        /// <summary>
        /// Both constants equal 1, so every cutVer normalizes to 1: 0 becomes 1 and 3 becomes 1.
        /// The mismatch error can only occur with a BASEVERSION above 1.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Reports success without resetting iResult or stAttrdata.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return Ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            // Rejects a null or empty array and a size greater than the array's length.
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // The caller's buffer reference and usedSize are replaced only after a successful
                // pack, and stay unchanged after a failure.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one past CURRVERSION, selects the current layout.
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            // Fields are written in wire order. unpack and load read iResult then stAttrdata, so
            // any change to the order must be made in all three.
            Ret = destBuf.writeInt32(iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // The already normalized cutVer goes to stAttrdata, so parent and child encode under
            // one version.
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
            // usedSize is set even on failure, which reports how many bytes were consumed before
            // the error.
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


            // A failed read returns before stAttrdata is touched, so it keeps its previous
            // contents.
            Ret = srcBuf.readInt32(ref iResult);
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
            // Runs ahead of the version check, so endian handling on the caller's buffer is off
            // even when a version error is returned. This call is the one difference from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            Ret = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // Uses the nested load so that stAttrdata follows the same load path as its parent.
            Ret = stAttrdata.load(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            // buffer receives the produced text even when visualize returned an error.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrdata]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            // With a negative indent the nested struct gets the same value. Otherwise it gets one
            // more level: indent 0 prints iResult at 0 and stAttrdata's fields at 1.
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
	        // No null test is made here, so a null buffer throws NullReferenceException from
	        // GetLength.
	        if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret=getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo){
            // Always answers TDR_ERR_NO_AUTOMATIC_SIZE and does not write sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NO_AUTOMATIC_SIZE;
        }

    }
}
