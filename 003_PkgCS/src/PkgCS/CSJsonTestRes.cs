/*
 * Holds a length-prefixed echo reply (iLen, then up to 100 bytes of szEcho) and moves it through
 * TDR write, read and visual buffers. The byte[] overloads check the raw array, wrap it in a
 * buffer object and pass the work to the matching buffer overload. pack and unpack process just
 * iLen bytes and reject any iLen outside 0..100. load reads all 100 bytes unconditionally after
 * disabling endian conversion. visualize formats the fields as text, and getSizeInfo returns a
 * fixed error code.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;

    public class CSJsonTestRes : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = ((uint) (1));
        public static readonly uint CURRVERSION = ((uint) (1));

        /// <summary>
        /// Number of payload bytes in szEcho. The value must be 0..100 for pack, unpack and
        /// visualize, but load does not check it.
        /// </summary>
        public int iLen;
        /// <summary>
        /// Fixed 100-byte buffer made in the constructor and overwritten in place by unpack and
        /// load.
        /// </summary>
        public byte[] szEcho;

        public CSJsonTestRes(){
            szEcho = new byte[ 100 ];
        }

        /// <summary>
        /// Returns 0, the success value, and changes no fields.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = ((TdrError.ErrorType)0);

            return iRet;
        }

        /// <summary>
        /// Rejects a null, empty or undersized buffer with -19. On any pack failure the caller's
        /// buffer and usedSize are left untouched.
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

            // Out-of-range versions collapse to CURRVERSION: 0 becomes 1, and so does 9.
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

            // Validation follows the write of iLen, so a -6 or -7 result comes after the length
            // has been emitted.
            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(100<iLen){

                return ((TdrError.ErrorType)(-7));
            }
            // Only iLen payload bytes go out. For iLen 2 the record is 4 + 2 = 6 bytes.
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho<iLen ; ++ iCurArrayIndex_szEcho){
                tRet = destBuf.writeUInt8( szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// usedSize reports how far reading got, even on failure.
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

            // iLen is replaced by the stream value before its bounds are checked, so a rejected
            // value stays in the field.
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
            // Entries from index iLen to 99 keep stale data from earlier use.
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
            // Switches off byte-order conversion on srcBuf before reading the fixed layout.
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

            // Reads all 100 payload bytes irrespective of iLen, for 104 bytes in total. A source
            // shorter than that stops at the first failing read.
            for( int iCurArrayIndex_szEcho = 0; iCurArrayIndex_szEcho<100 ; ++ iCurArrayIndex_szEcho){
                tRet = srcBuf.readUInt8( ref szEcho[ iCurArrayIndex_szEcho]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// Copies the visual text to buffer whether or not visualize succeeded.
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

            // Same 0..100 range as pack. The iLen line is already printed if these checks fail.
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
                // Each byte is rendered as 0x and two lowercase hex digits with no spacing, so a
                // byte of 16 shows as 0x10.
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
        /// Returns -19 for a bad buffer, and otherwise the result of the TdrReadBuf overload.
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
            // Always returns -25 and leaves sizeInfo as the caller passed it.
            return ((TdrError.ErrorType)(-25));
        }
    }
}
