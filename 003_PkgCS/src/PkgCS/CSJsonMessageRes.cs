/*
 * Serializes one length-prefixed byte message (iLen, then up to 8192 bytes of szMsg) through the
 * TDR read, write and visual buffers. The byte[] overloads check the array, wrap it in a
 * TdrReadBuf or TdrWriteBuf, and hand off to the buffer overloads, which do the field work. pack
 * and unpack move only the first iLen bytes and reject any iLen outside 0..8192. load reads a
 * fixed layout of all 8192 bytes with endian conversion turned off. visualize prints the same
 * fields as text, and the size query always returns an error code.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;

    public class CSJsonMessageRes : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = ((uint) (1));
        public static readonly uint CURRVERSION = ((uint) (1));

        /// <summary>
        /// Number of meaningful bytes in szMsg. pack, unpack and visualize require it to be between
        /// 0 and 8192, but load stores whatever it reads without checking.
        /// </summary>
        public int iLen;
        /// <summary>
        /// Fixed 8192-byte storage allocated once in the constructor. unpack and load overwrite it
        /// in place, and load indexes all 8192 slots.
        /// </summary>
        public byte[] szMsg;

        public CSJsonMessageRes(){
            szMsg = new byte[ 8192 ];
        }

        /// <summary>
        /// Performs no initialisation and always returns 0, the no-error value every other method
        /// compares against.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = ((TdrError.ErrorType)0);

            return iRet;
        }

        /// <summary>
        /// Returns -19 without writing when buffer is null, empty or shorter than size. buffer and
        /// usedSize are updated only if the inner pack succeeds.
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

            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, so both 0 and 7
            // become 1.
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

            // These range checks run after iLen is written, so a -6 or -7 return leaves the length
            // bytes already in destBuf.
            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(8192<iLen){

                return ((TdrError.ErrorType)(-7));
            }
            // Writes only the first iLen bytes. With iLen 3 the record is 4 length bytes plus 3
            // data bytes, so usedSize comes back as 7.
            for( int iCurArrayIndex_szMsg = 0; iCurArrayIndex_szMsg<iLen ; ++ iCurArrayIndex_szMsg){
                tRet = destBuf.writeUInt8( szMsg[ iCurArrayIndex_szMsg]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails.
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

            // iLen is overwritten from the stream before the range check, so a rejected record
            // still leaves the out-of-range value in the field.
            tRet = srcBuf.readInt32( ref iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }

            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(8192<iLen){

                return ((TdrError.ErrorType)(-7));
            }
            // Slots from iLen up to 8191 keep their previous contents.
            for( int iCurArrayIndex_szMsg = 0; iCurArrayIndex_szMsg<iLen ; ++ iCurArrayIndex_szMsg){
                tRet = srcBuf.readUInt8( ref szMsg[ iCurArrayIndex_szMsg]);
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
            // Turns off byte-order conversion on srcBuf before any field is read.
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

            // Reads the whole 8192-byte array regardless of iLen, so one record takes 4 + 8192 =
            // 8196 bytes. A shorter source stops at the first failing read.
            for( int iCurArrayIndex_szMsg = 0; iCurArrayIndex_szMsg<8192 ; ++ iCurArrayIndex_szMsg){
                tRet = srcBuf.readUInt8( ref szMsg[ iCurArrayIndex_szMsg]);
                if((TdrError.ErrorType)0 !=tRet){
                    return (tRet);
                }

            }

            return (tRet);
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text out even if rendering stopped with
        /// an error.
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

            // Same bounds as pack. The iLen line has already been printed when these return.
            if(0>iLen){

                return ((TdrError.ErrorType)(-6));
            }

            if(8192<iLen){

                return ((TdrError.ErrorType)(-7));
            }


            tRet = TdrBufUtil.printArray(ref destBuf,indent,separator, "[szMsg]", iLen);
            if((TdrError.ErrorType)0 !=tRet){
                return tRet;
            }
            for( int iCurArrayIndex_szMsg = 0; iCurArrayIndex_szMsg < iLen;++iCurArrayIndex_szMsg)
            {
                // Each byte is printed as two lowercase hex digits with no gap, so a byte of 10
                // appears as 0x0a.
                tRet = destBuf.sprintf("0x{0:x2}",szMsg[ iCurArrayIndex_szMsg]);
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
        /// Returns -19 for a bad buffer, and otherwise whatever the TdrReadBuf overload returns.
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
            // Ignores srcBuf, leaves sizeInfo unchanged and always returns -25.
            return ((TdrError.ErrorType)(-25));
        }
    }
}
