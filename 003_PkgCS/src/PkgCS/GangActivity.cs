/*
 * Serializes one activity record of a 16-bit type, an 8-bit state and two 32-bit times to and from
 * TDR buffers, and renders it as text. Each byte-array entry point checks the buffer and wraps it
 * in a TdrWriteBuf or TdrReadBuf, then hands off to the buffer-based overload that does the field
 * work. A cut version, clamped to CURRVERSION, decides whether bState is written or read, so the
 * field order must stay the same across pack, unpack and load.
 */
using System;
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
	public class GangActivity : tsf4g_csharp_interface
	{
		/// <summary>
		/// Cut versions are clamped into the range BASEVERSION to CURRVERSION before any field is
		/// handled.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 29;
		/// <summary>
		/// bState is on the wire only when the effective cut version is at least this value, so
		/// with CURRVERSION also 29 only a full-version request includes it.
		/// </summary>
		public static readonly uint VERSION_bState = 29;
		public ushort wType;
		public byte bState;
		public uint dwBeginTime;
		public uint dwEndTime;
		
		public GangActivity()
		{
		}
		
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		/// <summary>
		/// Copies the buffer reference and the used size back to the caller only on success, so a
		/// failed pack leaves usedSize untouched.
		/// </summary>
		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			// A cut version of 0 or above 29 means current, for example 0 or 40 becomes 29, while
			// 28 stays 28.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt16((UInt16)(wType));
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// At cut version 29 the record takes 2+1+4+4 = 11 bytes. At 28 bState is skipped and
			// it takes 10.
			if ( VERSION_bState <= cutVer ) {
				iRet = destBuf.writeUInt8((byte)(bState));
				if (ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

			}
			iRet = destBuf.writeUInt32((UInt32)(dwBeginTime));
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)(dwEndTime));
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is written even when unpacking fails, and then it shows how far
		/// reading got.
		/// </summary>
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt16(ref wType);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if ( VERSION_bState <= cutVer ) {
				iRet = srcBuf.readUInt8(ref bState);
				if (ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			} else {
				bState = 0; 
			}
			iRet = srcBuf.readUInt32(ref dwBeginTime);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwEndTime);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads the same fields in the same order as unpack. The only difference is the
		/// disableEndian call on the read buffer before anything is read.
		/// </summary>
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt16(ref wType);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if ( VERSION_bState <= cutVer ) {
				iRet = srcBuf.readUInt8(ref bState);
				if (ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			} else {
				bState = 0; 
			}
			iRet = srcBuf.readUInt32(ref dwBeginTime);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwEndTime);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Prints the fields in wire order and stops at the first printVariable error, so the text
		/// may be partial when an error is returned.
		/// </summary>
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(
				ref destBuf, indent, separator, "[wType]", "{0:d}", 
				wType);
			if (ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			// The state is printed as two hex digits, for example 5 shows as 0x05, while the other
			// fields print as decimal.
			iRet = TdrBufUtil.printVariable(
				ref destBuf, indent, separator, "[bState]", "0x{0:x2}", 
				bState);
			if (ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			iRet = TdrBufUtil.printVariable(
				ref destBuf, indent, separator, "[dwBeginTime]", "{0:d}", 
				dwBeginTime);
			if (ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			iRet = TdrBufUtil.printVariable(
				ref destBuf, indent, separator, "[dwEndTime]", "{0:d}", 
				dwEndTime);
			if (ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			return iRet;
		}

				/// <summary>
				/// Rejects an empty buffer or a size larger than the array before handing off to
				/// the overload below.
				/// </summary>
				public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) ||(size > buffer.GetLength(0))) 
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			ErrorType iRet = this.getSizeInfo( srcBuf, ref sizeInfo );
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged.
		/// </summary>
		public ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
