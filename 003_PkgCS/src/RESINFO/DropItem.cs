/*
 * Holds one drop entry of five numeric fields and moves it between objects and a byte stream. The
 * stream wrappers build a TDR buffer over a caller's array and delegate to the buffer overloads.
 * Those overloads clamp the version, then read or write the fields in one fixed order. load
 * differs from unpack only by calling disableEndian first. visualize prints the same fields as
 * labelled text.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
{
	public class DropItem: tsf4g_csharp_interface
	{

		public uint  dwId;	/* 0 <= x */
		public Byte  bType;
		public uint  dwNum;
		public uint  dwStarLevel;
		/// <summary>
		/// Packed layout, in field order: dwId, bType, dwNum, dwStarLevel, bDisplayPriority. That
		/// is 14 bytes if each UInt32 takes four bytes and each UInt8 takes one.
		/// </summary>
		public Byte  bDisplayPriority;	/* 0..255*/


		/// <summary>
		/// Does no work and always reports success, because every field already starts at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			return terr;
		}



		/// <summary>
		/// size must be positive and no larger than the array. Otherwise the call fails before
		/// anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = pack(ref hostWriteBuf, cutVer);

			// buffer and usedSize change only on success, so a failed pack leaves the caller's
			// values as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}

			return terr;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;



			// A cutVer of 0 means "current", and larger values are lowered to CURRVERSION. For
			// example, cutVer 0 or 5 both become 1. Because BASEVERSION equals CURRVERSION, the
			// check below cannot fail with the present constants.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			// Each write stops at the first error, so a short buffer can leave the earlier fields
			// written and the later ones not.
			terr = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt8(bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt32(dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt32(dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt8(bDisplayPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			return terr;
		}



		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = unpack(ref hostReadBuf, cutVer);

			// usedSize is set even when unpack fails, and then tells how far reading got.
			usedSize = hostReadBuf.getUsedSize();

			return terr;
		}


		/// <summary>
		/// Reads the fields into this object in the same order pack writes them. A failure partway
		/// leaves the earlier fields overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			terr = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bDisplayPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			return terr;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = load(ref hostReadBuf, cutVer);

			usedSize = hostReadBuf.getUsedSize();

			return terr;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// This switch is the only difference from unpack. A buffer read by load therefore has
			// to match whatever byte handling disableEndian selects.
			srcBuf.disableEndian();



			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			terr = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bDisplayPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			return terr;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hostVisualBuf = new TdrVisualBuf();

			TdrError.ErrorType terr = visualize(ref hostVisualBuf, indent, separator);

			buffer = hostVisualBuf.getVisualBuf(); 

			return terr;
		}


		/// <summary>
		/// Appends one labelled line per field, with no version check. "{0:d}" prints decimal, and
		/// "0x{0:x2}" prints two hex digits, so a bType of 10 shows as 0x0a.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;






			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[bDisplayPriority]", "0x{0:x2}", bDisplayPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		/// <summary>
		/// Unlike the other wrappers, this has no null check on buffer. Whatever passes the checks,
		/// the overload below still reports the call as unsupported.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = getSizeInfo(hostReadBuf, ref sizeInfo);

			return terr;
		}


		/// <summary>
		/// Always returns TDR_ERR_ERROR_TYPE_NOT_SUPPORT and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_ERROR_TYPE_NOT_SUPPORT;
		}

		/// <summary>
		/// pack, unpack and load all accept only cut versions in the range from BASEVERSION to
		/// CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;
	}

}
