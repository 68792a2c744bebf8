/*
 * Holds three report values and turns them into bytes, back into fields, or into readable text.
 * Each byte-array method checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf and
 * passes it to the overload that takes that buffer, which does the field work. pack writes
 * iBuildingLv, bBuildingType and bLevelUpType in that order, and unpack and load read them back in
 * the same order, so all three must change together. load differs from unpack only by calling
 * disableEndian on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_CityReport : tsf4g_csharp_interface
	{
		public TaskEvent_CityReport(){
		}
		
		public Int32 iBuildingLv;
		public Byte bBuildingType;
		public Byte bLevelUpType;
		/// <summary>
		/// Both bounds are 1, so after clamping cutVer is always 1 and no field is skipped by
		/// version.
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
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer is made; a 4-byte array with size 6, for example, returns
			// TDR_ERR_INVALID_PARAMETER.
			if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType terr = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				// buffer and usedSize change only on success, so after a failed write the caller's
				// array reference and usedSize are left as they came in.
				buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION such as 5, is clamped to CURRVERSION, so
			// passing 0 selects the current layout.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			// Each write is checked and the method returns at the first failure, so fields written
			// before it stay in destBuf.
			terr = destBuf.writeInt32(iBuildingLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeUInt8(bBuildingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeUInt8(bLevelUpType);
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

			// Unlike pack, usedSize is set even when a read fails.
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

			terr = srcBuf.readInt32(ref iBuildingLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bBuildingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bLevelUpType);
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
			// This call comes before the version check and the reads, so every field read here
			// sees the changed endian setting.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 			

			if ( BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_UNKNOW_CUTVER_VALUE;
			}

			terr = srcBuf.readInt32(ref iBuildingLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bBuildingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bLevelUpType);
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

			// The text is copied out even when a print fails, so the caller can get a partial dump
			// together with the error.
			buffer = val_buffer.getVisualBuf();

			return terr;	
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildingLv]", "{0:d}", iBuildingLv);
			if(terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}

			// Byte fields print as two hex digits, so a bBuildingType of 10 shows as 0x0a, while
			// iBuildingLv above prints in decimal.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildingType]", "0x{0:x2}", bBuildingType);
			if(terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelUpType]", "0x{0:x2}", bLevelUpType);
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
