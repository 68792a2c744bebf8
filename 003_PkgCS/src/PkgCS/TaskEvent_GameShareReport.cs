/*
 * Carries one unsigned 16-bit value, wGameMode, and moves it between fields and a byte buffer, or
 * prints it as text. Each byte-array overload rejects bad arguments, wraps the array, and calls
 * the overload that works on a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. The buffer overloads clamp
 * cutVer to the supported version before touching the field. load is unpack with disableEndian
 * called on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_GameShareReport : tsf4g_csharp_interface
	{
		public TaskEvent_GameShareReport(){
		}
		
		public UInt16 wGameMode;
		/// <summary>
		/// Both version limits are 1, so the field layout has a single version.
		/// </summary>
		public static readonly UInt32 BASEVERSION = (UInt32)1;
		public static readonly UInt32 CURRVERSION = (UInt32)1;
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// The array must be non-null and non-empty and size must not exceed its length; a
			// 2-byte array with size 4 is refused.
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType terr = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				// On success the caller's buffer is replaced by the write buffer's start and
				// usedSize gets the bytes written; a failed write changes neither.
				buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Passing 0 or a number above CURRVERSION, such as 3, clamps cutVer to CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			// wGameMode is written as an unsigned 16-bit value, so any value from 0 to 65535 fits,
			// and the readers below must read it as UInt16.
			terr = destBuf.writeUInt16(wGameMode);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

			// Set even after a failed read, unlike the pack wrapper.
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			terr = srcBuf.readUInt16(ref wGameMode);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType terr = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Applied to srcBuf before the version check, so the read below follows the changed
			// endian setting.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			terr = srcBuf.readUInt16(ref wGameMode);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
		{
			TdrVisualBuf val_buffer = new TdrVisualBuf();

			TdrError.ErrorType terr = visualize(ref val_buffer, indent, separator);

			// The string is assigned even if printing failed, so it may hold partial text.
			buffer = val_buffer.getVisualBuf();

			return terr;	
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// wGameMode is printed in decimal, so a value of 12 shows as 12, not in hex.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGameMode]", "{0:d}", wGameMode);
			if(terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))  
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType terr = getSizeInfo(refBuf, ref sizeInfo);

			return terr;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER;		
		}
	}
}
