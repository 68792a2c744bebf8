/*
 * Converts one login-award entry, a one-byte type followed by four unsigned 32-bit values, to and
 * from the library's binary buffers, and renders it as text. Each byte[] entry point checks the
 * array, wraps it in a read or write buffer and hands off to the overload that does the
 * field-by-field work. pack and unpack are a pair, while load reads the same layout after calling
 * disableEndian on the buffer. Fields go in a fixed order, and every method stops at the first
 * error code it gets.
 */
namespace RESINFO {
	using System;
	using System.Security;

	using tsf4g_tdr_csharp;

	/// <summary>
	/// The wire form is 17 bytes: bType (1 byte), then dwId, dwNum, dwLevel and dwStarLevel (4
	/// bytes each), in that order.
	/// </summary>
	public class LoginAwardItem : tsf4g_csharp_interface {

		/// <summary>
		/// There is nothing to set up, so this only reports success and the fields keep their zero
		/// defaults.
		/// </summary>
		public TdrError.ErrorType construct() {
	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				// buffer and usedSize change only on success; on failure the caller's values stay
				// as they were.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
			// to it; for example, 0 and 7 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			// With both versions at 1, cutVer is always 1 after the clamp, so this return only
			// matters if BASEVERSION is raised.
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}

			//bType
			iRet = destBuf.writeUInt8(bType);
			// Each result is checked at once, so a failed write stops packing and the fields after
			// it are not written.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwId
			iRet = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwNum
			iRet = destBuf.writeUInt32(dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwLevel
			iRet = destBuf.writeUInt32(dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwStarLevel
			iRet = destBuf.writeUInt32(dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
			// usedSize is set even when unpacking fails, so it shows how many bytes were consumed
			// before the error.
			usedSize = readBuf.getUsedSize();
			return iRet;
		}


		/// <summary>
		/// Fields are read in the order pack wrote them; a failure part-way leaves the earlier
		/// fields already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}

	
		//bType
			iRet = srcBuf.readUInt8(ref this.bType); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwId
			iRet = srcBuf.readUInt32(ref this.dwId); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwNum
			iRet = srcBuf.readUInt32(ref this.dwNum); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwLevel
			iRet = srcBuf.readUInt32(ref this.dwLevel); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwStarLevel
			iRet = srcBuf.readUInt32(ref this.dwStarLevel); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref readBuf, cutVer);
			usedSize = readBuf.getUsedSize();
			return iRet;
			
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// This call is the only difference from unpack, and it runs before the version check.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}
	
		//bType
			iRet = srcBuf.readUInt8(ref this.bType); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwId
			iRet = srcBuf.readUInt32(ref this.dwId); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwNum
			iRet = srcBuf.readUInt32(ref this.dwNum); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwLevel
			iRet = srcBuf.readUInt32(ref this.dwLevel); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwStarLevel
			iRet = srcBuf.readUInt32(ref this.dwStarLevel); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {

			TdrVisualBuf destBuf = new TdrVisualBuf();
			// The string is taken even if printing failed, so it can hold the fields printed
			// before the error.
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// bType prints as two hex digits (for example, 10 as 0x0a); the other fields print in
			// decimal.
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// There is no size field, so this returns an error code without reading the buffer.
			return TdrError.ErrorType.TDR_ERR_INVALID_REFER_MACRO;		
		}


		public byte bType;
		public uint dwId;
		public uint dwNum;
		public uint dwLevel;
		public uint dwStarLevel;

		/// <summary>
		/// Together these bound the cutVer that pack, unpack and load accept.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

	}
}
