/*
 * Converts a record of a signed 32-bit iTotal followed by a nested CSAttribute to and from TDR
 * binary buffers, and renders it as indented text. Each byte-array overload checks its arguments,
 * wraps the array in a TdrWriteBuf or TdrReadBuf and hands off to the matching buffer overload.
 * The buffer overloads normalize cutVer, handle iTotal first and then call the same-named method
 * on stAttribute with that version. They stop at the first failing step and return its error code.
 * load differs from unpack only in switching off endian handling on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSAttributeNtf: tsf4g_csharp_interface
    {
       /// <summary>
       /// Always handled first on the wire, as four bytes ahead of stAttribute's encoding.
       /// </summary>
       public int iTotal;
       public CSAttribute stAttribute;

       /// <summary>
       /// stAttribute is created here because pack, unpack, load and visualize all call into it
       /// without testing for null.
       /// </summary>
       public CSAttributeNtf()
       {
           stAttribute = new CSAttribute();
       }
        /// <summary>
        /// With both constants at 1, every cutVer normalizes to 1: 0 becomes 1 and 7 becomes 1.
        /// Because cutVer is unsigned, the version-mismatch branch can only be reached with a
        /// BASEVERSION above 1.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success without changing iTotal or stAttribute, so it does not reset the fields
        /// to defaults.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return Ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            // Rejects a null array, a zero-length array, and a size larger than the array before
            // any buffer is built.
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize change only on success; after a failed pack the caller's
                // reference and usedSize keep their earlier values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than CURRVERSION, is treated as a request for the
            // current layout.
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            // The order of writes is the wire layout. unpack and load read in this same order, so
            // reordering one means reordering all three.
            Ret = destBuf.writeInt32(iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // The normalized cutVer is passed down so that the nested struct encodes against the
            // same version as its parent.
            Ret = stAttribute.pack(ref destBuf,cutVer);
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
            // usedSize is set even when unpacking fails, which shows how far reading got. The pack
            // wrapper leaves usedSize untouched on failure.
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


            // A failed read returns at once, so stAttribute keeps whatever it held before the
            // call.
            Ret = srcBuf.readInt32(ref iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            Ret = stAttribute.unpack(ref srcBuf,cutVer);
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
            // Runs before the version check, so endian handling is already off on the caller's
            // buffer even when this method returns a version error. This call is the only
            // difference from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }else if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCHED;
            }


            Ret = srcBuf.readInt32(ref iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }

            // Calls the nested load rather than unpack, so stAttribute is read by the same load
            // path as its parent.
            Ret = stAttribute.load(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
                return Ret;
            }


            return Ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            // buffer is assigned whatever text was produced, even when visualize returned an
            // error.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal]", "{0:d}", iTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttribute]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }
            // A negative indent is passed down unchanged. Otherwise the nested fields go one level
            // deeper: with indent 2, iTotal prints at 2 and stAttribute's fields at 3.
            if(0 > indent){
                ret = stAttribute.visualize(ref destBuf, indent, separator);
            }else{
                ret = stAttribute.visualize(ref destBuf, indent+1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != ret){
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo){
	        // There is no null test here, so a null buffer throws NullReferenceException from
	        // GetLength instead of returning an error code.
	        if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret=getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo){
            // Always returns TDR_ERR_NO_AUTOMATIC_SIZE without writing sizeInfo. The byte-array
            // overload therefore yields either this code or TDR_ERR_INVALID_PARAMETER.
            return TdrError.ErrorType.TDR_ERR_NO_AUTOMATIC_SIZE;
        }

    }
}
