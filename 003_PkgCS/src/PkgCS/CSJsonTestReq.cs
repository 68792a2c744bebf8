/*
 * Carries a length-prefixed echo payload (iLen, then up to 100 bytes of szEcho) in and out of TDR
 * buffers. The byte[] overloads validate the raw array, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and delegate to the buffer overloads. pack and unpack handle only the first iLen bytes and
 * reject any iLen below 0 or above 100. load instead reads all 100 bytes with endian conversion
 * disabled and never range-checks iLen. visualize writes a text dump of the same fields, and
 * getSizeInfo ends in a fixed error code.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;

    public class CSJsonTestReq : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = ((uint) (1));
        public static readonly uint CURRVERSION = ((uint) (1));

        /// <summary>
        /// Count of valid bytes in szEcho. pack, unpack and visualize require it to be between 0
        /// and 100, while load accepts any value.
        /// </summary>
        public int iLen;
        /// <summary>
        /// 100-byte array created by the constructor. Reads fill it in place, and load touches
        /// every one of the 100 slots.
        /// </summary>
        public byte[] szEcho;

        public CSJsonTestReq(){
            szEcho = new byte[ 100 ];
        }

        /// <summary>
        /// Does nothing beyond returning 0, which callers treat as success.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = ((TdrError.ErrorType)0);

            return iRet;
        }

        /// <summary>
        /// A null, empty or too-short buffer gives -19 before anything is written. The caller's
        /// buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return ((TdrError.ErrorType)(-19));
            }

            var tempbuff = new TdrWriteBuf(ref buffer, size);
            var ret = pack(ref tempbuff, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = tempbuff.getBeginPtr();
                usedSize = tempbuff.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ){
            TdrError.ErrorType tRet = (TdrError.ErrorType)0;

            // cutVer 0, or any value above CURRVERSION, is replaced by CURRVERSION, so cutVer 0
            // and cutVer 5 both pack as version 1.
            if(cutVer==0 || CURRVERSION<cutVer){
                cutVer = CURRVERSION;
            }

            if(BASEVERSION>cutVer){
                return ((TdrError.ErrorType)(-9));
            }

            tRet = destBuf.writeInt32( iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            // The bounds are checked only after iLen has gone into destBuf, so the -6 and -7
            // returns follow a partial write.
            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(100<iLen){

                return ((TdrError.ErrorType)(-7));
            }
            // Copies exactly iLen payload bytes. With iLen 5 the output is 4 + 5 = 9 bytes, and
            // that is the usedSize reported.
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho<iLen ; ++ iCurArrayIndex_szEcho){
                tRet = destBuf.writeUInt8( szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// usedSize is filled in whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return ((TdrError.ErrorType)(-19));
            }

            var tempbuff = new TdrReadBuf(ref buffer, size);
            var ret = unpack(ref tempbuff, cutVer);
            usedSize = tempbuff.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer ){
            TdrError.ErrorType tRet = (TdrError.ErrorType)0;

            if(cutVer==0 || CURRVERSION<cutVer){
                cutVer = CURRVERSION;
            }

            if(BASEVERSION>cutVer){
                return ((TdrError.ErrorType)(-9));
            }

            // The field takes the stream value before validation, so after a -6 or -7 return iLen
            // holds the rejected number.
            tRet = srcBuf.readInt32( ref iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(100<iLen){

                return ((TdrError.ErrorType)(-7));
            }
            // Positions from iLen through 99 are left as they were before the call.
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho<iLen ; ++ iCurArrayIndex_szEcho){
                tRet = srcBuf.readUInt8( ref szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return ((TdrError.ErrorType)(-19));
            }

            var tempbuff = new TdrReadBuf(ref buffer, size);
            var ret = load(ref tempbuff, cutVer);
            usedSize = tempbuff.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer ){
            // Disables byte-order conversion on srcBuf before the fixed layout is read.
            srcBuf.disableEndian();

            TdrError.ErrorType tRet = (TdrError.ErrorType)0;

            if(cutVer==0 || CURRVERSION<cutVer){
                cutVer = CURRVERSION;
            }

            if(BASEVERSION>cutVer){
                return ((TdrError.ErrorType)(-9));
            }

            tRet = srcBuf.readInt32( ref iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            // Always reads 100 bytes whatever iLen is, so one record consumes 4 + 100 = 104 bytes.
            // A shorter source ends at the first failing read.
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho<100 ; ++ iCurArrayIndex_szEcho){
                tRet = srcBuf.readUInt8( ref szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// The text is copied out of the temporary visual buffer even when rendering returned an
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ){
            
            var tempvisualbuff = new TdrVisualBuf();
            var iRetVisual = visualize(ref tempvisualbuff, indent, separator);
            buffer = tempvisualbuff.getVisualBuf();

            return iRetVisual; 
        }

        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ){
            TdrError.ErrorType tRet = (TdrError.ErrorType)0;



            tRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLen]", "{0:d}",iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            // Mirrors the pack bounds. The iLen line has already been emitted when either check
            // fails.
            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(100<iLen){

                return ((TdrError.ErrorType)(-7));
            }


            tRet = TdrBufUtil.printArray(ref destBuf,indent,separator, "[szEcho]", iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho < iLen;++iCurArrayIndex_szEcho)
            {
                // Prints each byte as 0x plus two lowercase hex digits, back to back, so 255
                // becomes 0xff.
                tRet = destBuf.sprintf("0x{0:x2}",szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return tRet;
                }

            }

            tRet = destBuf.sprintf("{0}",separator);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            return tRet;
        }

        /// <summary>
        /// Gives -19 for an unusable buffer, and otherwise passes through the result of the
        /// TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo ){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return ((TdrError.ErrorType)(-19));
            }

            var tempbuff = new TdrReadBuf(ref buffer, size);
            var ret = getSizeInfo(tempbuff, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Never inspects srcBuf or sets sizeInfo, and always returns -25.
            return ((TdrError.ErrorType)(-25));
        }
    }
}
