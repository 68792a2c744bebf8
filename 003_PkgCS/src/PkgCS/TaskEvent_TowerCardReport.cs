/*
 * Carries one unsigned 16-bit count, wCardNum, and serializes it, deserializes it or prints it.
 * The byte-array methods check the array and size, wrap the array and delegate to the overloads
 * taking a TdrWriteBuf or TdrReadBuf, which clamp cutVer and then write or read the one field.
 * load follows the same path as unpack but calls disableEndian on the read buffer before reading.
 * visualize collects its output in a TdrVisualBuf and copies it into the caller's string.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_TowerCardReport : tsf4g_csharp_interface
	{
		public TaskEvent_TowerCardReport(){
		}
		
		public UInt16 wCardNum;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so any accepted cutVer resolves to 1.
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
			// Returns TDR_ERR_INVALID_PARAMETER for a null or zero-length array, or when size is
			// larger than the array, for example size 8 on a 2-byte array.
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType terr = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				// Reached only when pack succeeded; a failed pack leaves the caller's buffer
				// reference and usedSize untouched.
				buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 means use CURRVERSION; a value above it, such as 2, is lowered to
			// CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			// The single UInt16 written here is the whole payload, so unpack and load must read
			// the same type at the same place.
			terr = destBuf.writeUInt16(wCardNum);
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

			// The used size is passed back even when unpack reported an error.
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

			terr = srcBuf.readUInt16(ref wCardNum);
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
			// Called first so the read of wCardNum follows the changed endian setting.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			terr = srcBuf.readUInt16(ref wCardNum);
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

			// Copied out regardless of the result, so an error can come with partial text.
			buffer = val_buffer.getVisualBuf();

			return terr;	
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Printed in decimal, so a wCardNum of 40 appears as 40.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCardNum]", "{0:d}", wCardNum);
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
