/*
 * Serializes a single 32-bit sequence number to and from TDR buffers and renders it as text. Each
 * byte-array entry point checks that the buffer is non-null, non-empty and at least size long,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and defers to the buffer-based overload. Because
 * BASEVERSION and CURRVERSION are both 1, the cut version has no effect on the layout. The record
 * is always the same four bytes.
 */
using System;
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
	public class sequencedata : tsf4g_csharp_interface
	{
		/// <summary>
		/// With both versions at 1, every cut version passed in is treated as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwSequence;
		
		public sequencedata()
		{
		}
		
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		/// <summary>
		/// buffer and usedSize change only when packing succeeds, and usedSize is 4 after a
		/// successful pack.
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
			
			// Any cut version, for example 0 or 7, becomes 1 here, because CURRVERSION is 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt32((UInt32)(dwSequence));
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// usedSize is assigned even when the read fails, so it tells how many bytes were consumed
		/// before the failure.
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
			
			iRet = srcBuf.readUInt32(ref dwSequence);
			if (ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// Validates the buffer exactly as unpack does before reading through the load path.
		/// </summary>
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
		/// Same read as unpack except for the disableEndian call on the source buffer first.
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
			
			iRet = srcBuf.readUInt32(ref dwSequence);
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
		/// Writes one labeled decimal line for dwSequence and returns any printVariable error
		/// unchanged.
		/// </summary>
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(
				ref destBuf, indent, separator, "[dwSequence]", "{0:d}", 
				dwSequence);
			if (ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			return iRet;
		}

				/// <summary>
				/// Rejects an empty buffer or a size beyond the array length before deferring to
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without touching sizeInfo.
		/// </summary>
		public ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
