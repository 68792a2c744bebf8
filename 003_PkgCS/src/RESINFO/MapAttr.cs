/*
 * MapAttr holds three 32-bit integers and three 256-byte zero-terminated strings, and converts
 * them to and from binary buffers and text. pack writes the integers, then each string as a 4-byte
 * length prefix followed by its bytes and a terminating zero. unpack reads that same layout back
 * and checks each prefix against the buffer, the target array and the string's real length. load
 * reads a different layout, in which each string is a fixed 256-byte field with no prefix. The
 * byte-array overloads check the buffer, wrap it in a TDR reader or writer and pass it to the
 * overload that does the work.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class MapAttr: tsf4g_csharp_interface
		{
			/// <summary>
			/// With both bounds at 1, any cutVer passed to pack, unpack or load ends up as 1 after
			/// clamping, so only one layout is produced or accepted.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;

			public Int32 iId;
			public Int32 iLv;
			public Int32 iFire;
			/// <summary>
			/// Each string array holds a zero-terminated byte string; pack allows at most 255 bytes
			/// before the first zero.
			/// </summary>
			public Byte[] szDecs;
			public Byte[] szIcon;
			public Byte[] szNum;

			/// <summary>
			/// Allocating the three 256-byte arrays here gives unpack and load storage to read
			/// into; unpack rejects any length prefix larger than these arrays.
			/// </summary>
			public MapAttr()
		{
			szDecs = new Byte[256];
			szIcon = new Byte[256];
			szNum = new Byte[256];
		}

		/// <summary>
		/// Returns success without touching any field.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array; buffer and usedSize are
		/// updated only when packing succeeds, so on failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamps cutVer: 0 or anything above CURRVERSION becomes CURRVERSION, so 0 means
			// "current version".
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The integers are written in the order iId, iLv, iFire, and unpack and load read them
			// back in the same order; changing one order breaks the others.
			terr = destBuf.writeInt32(iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeInt32(iLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeInt32(iFire);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
			{
				int iRefSizePos;
				iRefSizePos = destBuf.getUsedSize();
				terr = destBuf.reserve(4);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iTempPos = destBuf.getUsedSize();
				// cstrlen counts the bytes before the first zero; a count of 256 would leave no
				// room for the terminator, so it is rejected.
				int iCount = TdrTypeUtil.cstrlen(szDecs);
				if(iCount >= 256) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szDecs, iCount);
				
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				// The terminator is written explicitly, so the prefix counts it: for "abc", iCount
				// is 3, four bytes follow the prefix, and iArraySize is 4.
				terr = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iArraySize;
				iArraySize = destBuf.getUsedSize() - iTempPos;
				// Writes the measured size into the slot reserved at iRefSizePos rather than at
				// the current end.
				terr = destBuf.writeUInt32((UInt32)iArraySize, iRefSizePos);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};
			}

			{
			{
				int iRefSizePos;
				// Same prefix, string and terminator steps as for szDecs, applied to szIcon.
				iRefSizePos = destBuf.getUsedSize();
				terr = destBuf.reserve(4);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iTempPos = destBuf.getUsedSize();
				int iCount = TdrTypeUtil.cstrlen(szIcon);
				if(iCount >= 256) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szIcon, iCount);
				
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				terr = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iArraySize;
				iArraySize = destBuf.getUsedSize() - iTempPos;
				terr = destBuf.writeUInt32((UInt32)iArraySize, iRefSizePos);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};
			}

			{
			{
				int iRefSizePos;
				// Same prefix, string and terminator steps, applied to szNum.
				iRefSizePos = destBuf.getUsedSize();
				terr = destBuf.reserve(4);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iTempPos = destBuf.getUsedSize();
				int iCount = TdrTypeUtil.cstrlen(szNum);
				if(iCount >= 256) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szNum, iCount);
				
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				terr = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int iArraySize;
				iArraySize = destBuf.getUsedSize() - iTempPos;
				terr = destBuf.writeUInt32((UInt32)iArraySize, iRefSizePos);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};
			}
			return terr;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, showing how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readInt32(ref iLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readInt32(ref iFire);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
				{
					// The prefix must fit in the bytes left, fit in the target array and be at
					// least 1 for the terminator, in that order, before any string bytes are read.
					UInt32 iRefCount = 0;
					terr = srcBuf.readUInt32(ref iRefCount);
					if(TdrError.ErrorType.TDR_NO_ERROR != terr)
					{
						return terr;
					}

					if((int)iRefCount > srcBuf.getLeftSize())
					{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if((int)iRefCount > szDecs.GetLength(0))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if(1 > iRefCount){
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}

				terr = srcBuf.readCString(ref szDecs, (int)iRefCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

					// Together these checks force the prefix to equal the string length plus one:
					// a prefix of 4 holding "ab", then two zeros, has its last byte zero but gives
					// cstrlen 2 + 1 = 3, so it is rejected as a conflict.
					if(0 != szDecs[iRefCount-1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					int iRetRealLen = (int)TdrTypeUtil.cstrlen(szDecs) + 1;
					if (iRefCount != (long)iRetRealLen)
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
			};

			{
				{
					// Same prefix checks and terminator checks as for szDecs, applied to szIcon.
					UInt32 iRefCount = 0;
					terr = srcBuf.readUInt32(ref iRefCount);
					if(TdrError.ErrorType.TDR_NO_ERROR != terr)
					{
						return terr;
					}

					if((int)iRefCount > srcBuf.getLeftSize())
					{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if((int)iRefCount > szIcon.GetLength(0))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if(1 > iRefCount){
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}

				terr = srcBuf.readCString(ref szIcon, (int)iRefCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

					if(0 != szIcon[iRefCount-1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					int iRetRealLen = (int)TdrTypeUtil.cstrlen(szIcon) + 1;
					if (iRefCount != (long)iRetRealLen)
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
			};

			{
				{
					// Same prefix checks and terminator checks, applied to szNum.
					UInt32 iRefCount = 0;
					terr = srcBuf.readUInt32(ref iRefCount);
					if(TdrError.ErrorType.TDR_NO_ERROR != terr)
					{
						return terr;
					}

					if((int)iRefCount > srcBuf.getLeftSize())
					{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if((int)iRefCount > szNum.GetLength(0))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if(1 > iRefCount){
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}

				terr = srcBuf.readCString(ref szNum, (int)iRefCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

					if(0 != szNum[iRefCount-1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					int iRetRealLen = (int)TdrTypeUtil.cstrlen(szNum) + 1;
					if (iRefCount != (long)iRetRealLen)
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
			};
			return terr;
		}

		/// <summary>
		/// usedSize is set after the read whether or not it succeeded.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// disableEndian is called on the reader before anything is read, so every field in
			// this layout is read with that setting.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readInt32(ref iLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readInt32(ref iFire);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
				// Each string takes a fixed 256 bytes with no prefix and no terminator check, so
				// this layout is 12 integer bytes plus 3 × 256 = 780 bytes.
				int iCount = 256;

				terr = srcBuf.readCString(ref szDecs, iCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};

			{
				// The second fixed 256-byte field follows the first directly.
				int iCount = 256;

				terr = srcBuf.readCString(ref szIcon, iCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};

			{
				// The third fixed 256-byte field ends the record.
				int iCount = 256;

				terr = srcBuf.readCString(ref szNum, iCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			};
			return terr;
		}

		/// <summary>
		/// The text built so far is copied to buffer even when visualize fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Fields are printed in declaration order, each with a bracketed label, and printing
			// stops at the first error.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iId]", "{0:d}", iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLv]", "{0:d}", iLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iFire]", "{0:d}", iFire);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// The three strings are printed with printString, which is given the whole 256-byte
			// array.
			terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDecs]", szDecs);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNum]", szNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

		return terr;
		}

		/// <summary>
		/// A bad buffer is reported as TDR_ERR_INVALID_BUFFER_PARAMETER before the size query is
		/// made.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
		   if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		   {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		   }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		};
}
