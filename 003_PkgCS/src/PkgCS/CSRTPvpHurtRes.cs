/*
 * Serializes a message with a 64-byte C-string field, szOpenid, and a 16-bit wHp, in two wire
 * layouts. pack and unpack use a counted form: a 4-byte byte count, then the string bytes with
 * their zero terminator, then wHp. load reads a fixed form instead: 64 bytes for szOpenid, then
 * wHp, with no count and with disableEndian called first. The byte-array overloads validate the
 * array, wrap its first size bytes and delegate to the buffer overloads, and every read writes
 * into this instance's fields.
 */
namespace PkgCS {
	public class CSRTPvpHurtRes : tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Storage for the string. unpack bounds the incoming count by this array's length, and
		/// pack needs a zero within it, so at most 63 characters can be packed.
		/// </summary>
		public byte[] szOpenid;
		/// <summary>
		/// Written after the string in both layouts, so its offset depends on the string length in
		/// the counted form.
		/// </summary>
		public ushort wHp;
		
		
		/// <summary>
		/// Allocates szOpenid at 64 bytes, all zero by C# default. unpack and load copy into this
		/// same array instead of replacing it.
		/// </summary>
		public CSRTPvpHurtRes()
		{
			szOpenid = new byte[64];
		}
		
		/// <summary>
		/// Returns TDR_NO_ERROR without touching szOpenid or wHp.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // An empty array or a size beyond the array also returns TDR_ERR_NULL_POINTER here,
            // not just a null array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                //accept any state even if it's not product when you want to pack;
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, so 0 and 6 both
            // pack as version 1. A clamped value under BASEVERSION returns
            // TDR_ERR_UNKNOWN_VERSION.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            // sizeInfoPos marks where the 4-byte count goes. sizeInfoRelPos marks where the
            // counted bytes begin, just after the reserved slot.
            int sizeInfoPos = 0, sizeInfoRelPos = 0, currPos = 0;

            sizeInfoPos = destBuf.getUsedSize();
            // The count is not known until the string is written, so space is held now and filled
            // later at sizeInfoPos.
            ret = destBuf.reserve(4); // bytesize，可以把4修改为确定的bytesize，改动的话需要连pack文件一起修改；
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            sizeInfoRelPos = destBuf.getUsedSize();

            // The string length must stay under 64 so the terminator still fits in the 64-byte
            // field. A length of 64 or more returns TDR_ERR_INDEX_OVERFLOW after the 4 bytes have
            // already been reserved.
            int szszOpenid = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
            if (!(szszOpenid < 64)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }
            ret = destBuf.writeCString(szOpenid, szszOpenid);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            // The terminator is written separately, so the counted bytes are the characters plus
            // one.
            ret = destBuf.writeUInt8(0x0); 
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            currPos = destBuf.getUsedSize();
            int bytesszOpenid = 0;
            // For the openid abc, 3 character bytes plus the zero give bytesszOpenid of 4. With
            // the 4-byte count and 2 bytes of wHp, the message is 10 bytes long.
            bytesszOpenid = currPos - sizeInfoRelPos;
            // Back-fills the count into the slot reserved at sizeInfoPos. wHp is then written
            // after the terminator, not after the count.
            ret = destBuf.writeUInt32((uint)bytesszOpenid, sizeInfoPos); // bytesize，
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            ret = destBuf.writeUInt16(wHp);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                // A null array, an empty array or a size beyond the array all return
                // TDR_ERR_NULL_POINTER.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set from the read buffer even when unpack failed.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            uint szOpenid_byte_size = 0;
            // The count written by pack comes first; it tells how many bytes, terminator included,
            // follow for szOpenid.
            ret = srcBuf.readUInt32(ref szOpenid_byte_size);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }

            // Three checks run before copying. The count must fit in what is left of srcBuf
            // (TDR_ERR_SIZEINFO_ERROR) and in szOpenid (TDR_ERR_INDEX_OVERFLOW, so 65 fails). It
            // must also be at least 1 (TDR_ERR_IS_INVALID_PARAM), so the index count minus 1 used
            // below is valid.
            if (szOpenid_byte_size > srcBuf.getLeftSize()) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }
            if (szOpenid_byte_size > szOpenid.GetLength(0)){
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }
            if (1 > szOpenid_byte_size) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
            }
            // Copies exactly count bytes into szOpenid. Bytes past the count keep whatever the
            // array held before.
            ret = srcBuf.readCString(ref szOpenid, (int)szOpenid_byte_size);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            // The last copied byte must be zero, and it must be the first zero. With a count of 4,
            // the bytes a, b, c, 0 give cstrlen 3, and 3 plus 1 equals 4, which passes. The bytes
            // a, 0, c, 0 give cstrlen 1, and 1 plus 1 is 2, which fails with
            // TDR_ERR_INVALID_CSTRING.
            if (!(0 == szOpenid[szOpenid_byte_size - 1])) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
            } else {
                int strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
                if(szOpenid_byte_size != strlen) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
                }
            }
            // wHp is read only after the string has passed every check, so a bad string leaves wHp
            // unchanged by this call.
            ret = srcBuf.readUInt16(ref wHp);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            // usedSize is assigned whatever load returned.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            // Called before the version check, as in the other load methods of this package.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKNOWN_VERSION;
            }
            // Reads a fixed 64 bytes with no count, no terminator check and no cstrlen comparison,
            // so any 64 bytes are accepted into szOpenid.
            int strlen = 64;
            ret = srcBuf.readCString(ref szOpenid, strlen);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            // wHp follows at offset 64 in this layout, whatever the string length.
            ret = srcBuf.readUInt16(ref wHp);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            
            return ret;
        }
		
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The text is returned even when one of the print calls failed.
            buffer = destBuf.getVisualBuf();
            return ret;
        }
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints szOpenid through printString and then wHp in decimal; the first error stops
            // the output there.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHp]", "{0:d}", wHp);
            if (!((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))) {
                    return ret;
                }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            // Checks only the length and size, using TDR_ERR_NULL_POINTER as the error. sizeInfo
            // is never assigned by either overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            // 原message定义中无可变数组，调用此函数无意义直接，返回不支持。
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNC;
        }
	}
}
