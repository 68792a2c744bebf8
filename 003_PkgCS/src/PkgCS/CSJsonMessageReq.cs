/*
 * Serializes a request carrying a length-prefixed byte message: iLen counts the bytes, and szMsg
 * is a fixed 8192-byte array allocated by the constructor. pack and unpack write or read iLen,
 * check that it lies between 0 and 8192, and then move exactly iLen bytes; load reads iLen and
 * then all 8192 array slots. visualize prints iLen and each message byte in hex. The byte[]
 * overloads validate the array and delegate to the buffer-level ones, as in the other message
 * types.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSJsonMessageReq : tsf4g_csharp_interface
	{
		public CSJsonMessageReq ()
		{
			// The array size matches the 8192 bound checked in pack, unpack and visualize, so
			// indices 0 to 8191 cover every allowed iLen.
			szMsg = new byte[8192];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iLen;
		/// <summary>
		/// Only the first iLen bytes are packed, unpacked or printed; the rest of the array keeps
		/// whatever it held before.
		/// </summary>
		public byte[] szMsg;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			// The length is written before the range checks, so a bad iLen still leaves the length
			// in destBuf when the error is returned.
			iRet = destBuf.writeInt32(iLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Negative lengths fail with the minus-size error and lengths above 8192 with the
			// overflow error: iLen 3 writes szMsg[0] to szMsg[2], while iLen -1 or 9000 write no
			// message bytes.
			if ( 0 > iLen) {
				return TdrError.ErrorType.TDR_ERR_MINUS_ARRAY_SIZE_ERROR;
			}

			if ( 8192 < iLen) {
				return TdrError.ErrorType.TDR_ERR_LOOP_DATA_OVERFLOW;
			}

			// Each byte is written separately, and the first failed write ends the loop with its
			// code.
			for (int i=0;i<iLen;i++) {
				iRet = destBuf.writeUInt8(szMsg[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			iRet = srcBuf.readInt32(ref iLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The same range checks guard the read, so an iLen taken from the input cannot index
			// past szMsg; on failure iLen keeps the out-of-range value that was read.
			if ( 0 > iLen) {
				return TdrError.ErrorType.TDR_ERR_MINUS_ARRAY_SIZE_ERROR;
			}

			if ( 8192 < iLen) {
				return TdrError.ErrorType.TDR_ERR_LOOP_DATA_OVERFLOW;
			}

			for (int i=0;i<iLen;i++) {
				// Bytes land directly in szMsg starting at index 0; an error partway leaves the
				// earlier slots already updated.
				iRet = srcBuf.readUInt8(ref szMsg[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}



		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			// No range check follows here, because the loop below does not depend on iLen.
			iRet = srcBuf.readInt32(ref iLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// load always reads the full 8192 slots, so its input must hold all of them whatever
			// iLen says.
			for (int i=0;i<8192;i++) {
				iRet = srcBuf.readUInt8(ref szMsg[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}
		




		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLen]", "{0:d}", new object[] {iLen});	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// iLen is printed first, so an out-of-range value still appears in the output before
			// the error is returned.
			if ( 0 > iLen) {
				return TdrError.ErrorType.TDR_ERR_MINUS_ARRAY_SIZE_ERROR;
			}

			if ( 8192 < iLen) {
				return TdrError.ErrorType.TDR_ERR_LOOP_DATA_OVERFLOW;
			}

			// printArray emits the array heading for iLen entries, then each byte follows as two
			// lowercase hex digits, so a byte of 10 prints as 0x0a.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szMsg]", iLen);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			for (int i=0;i<iLen;i++) {
				iRet = destBuf.sprintf("0x{0:x2}", new object[] {szMsg[i]});
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// The separator closes the byte list and ends the szMsg entry.
			iRet = destBuf.sprintf("{0}", new object[] {separator});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error code in every case.
			return TdrError.ErrorType.TDR_ERR_INDIRECT_REFERRING_HOSTVARIABLE_ERROR;
		}

	}
}
