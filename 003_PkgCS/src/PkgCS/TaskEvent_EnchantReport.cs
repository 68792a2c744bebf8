/*
 * Carries one signed 16-bit value, nDeltaLv, and converts it to and from bytes or text. The
 * byte-array overloads of pack, unpack and load validate the array, wrap it in a write or read
 * buffer and delegate to the buffer overloads, which clamp the requested version and then move the
 * single field. unpack and load read the same field the same way; load first calls disableEndian
 * on the read buffer. visualize builds its text in a TdrVisualBuf and returns it as a string.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_EnchantReport : tsf4g_csharp_interface
	{
		public TaskEvent_EnchantReport(){
		}
		
		public Int16 nDeltaLv;
		/// <summary>
		/// With both bounds at 1, every cutVer ends up as 1 after clamping.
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
			// Null, empty, or a size beyond the array length all fail with
			// TDR_ERR_INVALID_PARAMETER before anything is written.
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType terr = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				// Only a successful write hands back the buffer start and the used size; on
				// failure both ref arguments stay unchanged.
				buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or any value above CURRVERSION becomes CURRVERSION, so 0 and 7 both select
			// version 1.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			// nDeltaLv is the only field, so the whole payload is this one Int16 and pack, unpack
			// and load must agree on its type.
			terr = destBuf.writeInt16(nDeltaLv);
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

			// usedSize is reported whether or not the read succeeded.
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

			terr = srcBuf.readInt16(ref nDeltaLv);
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
			// Set before anything is read, so the single field is read under the changed endian
			// setting.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			terr = srcBuf.readInt16(ref nDeltaLv);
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

			buffer = val_buffer.getVisualBuf();

			return terr;	
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Printed in decimal with its sign, so a nDeltaLv of -3 shows as -3.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDeltaLv]", "{0:d}", nDeltaLv);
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
