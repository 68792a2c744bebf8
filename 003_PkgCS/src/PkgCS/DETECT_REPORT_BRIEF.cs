/*
 * Holds a small record of two zero-terminated byte strings, a map id and a nested PosData, and
 * converts it to and from TDR byte buffers. pack and unpack share one layout: each string is a
 * 4-byte length followed by its bytes and a terminating zero, then dwMapId, then stPos. load reads
 * a different, fixed-width layout with no length prefixes, taking exactly 20 and 64 bytes for the
 * two strings. Each array-based overload wraps the caller's bytes in a TdrWriteBuf or TdrReadBuf
 * and hands off to the buffer-based overload, which is also the one a containing type calls. Every
 * method stops at the first non-success code and returns it.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
	public class DETECT_REPORT_BRIEF: tsf4g_csharp_interface
	{
		/// <summary>
		/// Only version 1 exists, so pack, unpack and load turn any cutVer into 1: 0 and anything
		/// above CURRVERSION are replaced, and 1 is kept.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// A 20-byte array whose capacity includes the terminator, so pack accepts at most 19 bytes
		/// before the first zero.
		/// </summary>
		public byte[] szGangName;
		/// <summary>
		/// A 64-byte array under the same rule as szGangName, so at most 63 bytes of text.
		/// </summary>
		public byte[] szName;
		public uint dwMapId;
		public PosData stPos;

		/// <summary>
		/// The arrays are allocated at full size because unpack and load read into them in place,
		/// and unpack checks incoming lengths against these array sizes.
		/// </summary>
		public  DETECT_REPORT_BRIEF()
		{
			szGangName = new byte[20];
			szName = new byte[64];
			stPos = new PosData();
		}

		/// <summary>
		/// Sets dwMapId to 0 and resets stPos through its own construct, but leaves both string
		/// arrays as they are.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			dwMapId = (uint)0;
			ret = stPos.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// written back only on success, so the caller's values stay as they were on failure.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// For example, a cutVer of 0 or 7 both become 1, and the BASEVERSION check runs on
			// that normalized value.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				// The slot for the 4-byte length is reserved first and filled in after the string
				// is written, because the length is known only then. For example, "abc" gives
				// cstrlen 3, writes 3 bytes plus one zero, and patches 4 into the reserved slot.
				int iPackLenOff1 = destBuf.getUsedSize();
				ret = destBuf.reserve((int)4);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iPackDataOff1 = destBuf.getUsedSize();

				// cstrlen counts the bytes before the first zero, so a result of 20 means the
				// array has no terminator and the string is rejected.
				int io_len1 = TdrTypeUtil.cstrlen(szGangName);
				if (!(io_len1 < 20))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szGangName, io_len1);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeUInt8((byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iUsedSize1 = destBuf.getUsedSize() - iPackDataOff1;
				ret = destBuf.writeUInt32((uint)iUsedSize1, iPackLenOff1);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			{
				int iPackLenOff2 = destBuf.getUsedSize();
				ret = destBuf.reserve((int)4);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iPackDataOff2 = destBuf.getUsedSize();

				int io_len2 = TdrTypeUtil.cstrlen(szName);
				if (!(io_len2 < 64))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szName, io_len2);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeUInt8((byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iUsedSize2 = destBuf.getUsedSize() - iPackDataOff2;
				ret = destBuf.writeUInt32((uint)iUsedSize2, iPackLenOff2);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// dwMapId and stPos follow the strings with no prefix, and stPos.pack receives the
			// already normalized cutVer.
			ret = destBuf.writeUInt32(dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}





			ret = stPos.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpack fails, reporting how far the read buffer had
			// advanced.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				uint iPackLen1 = 0;
				ret = srcBuf.readUInt32(ref iPackLen1);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// The prefix is validated before anything is read. It must fit in the remaining
				// input, must not exceed the 20-byte array, and must be at least 1 so that there
				// is room for the terminator.
				if ((int)(iPackLen1) > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)(iPackLen1) > szGangName.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > iPackLen1)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				ret = srcBuf.readCString(ref szGangName, (int)(iPackLen1));
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// Two checks make the prefix match the string exactly: the last byte read must be
				// zero, and the first zero must be that last byte. For example, prefix 4 with
				// a,b,c,0 passes, while prefix 5 with a,b,0,c,0 fails because cstrlen+1 is 3.
				if (0 != szGangName[iPackLen1 - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int srcUsedSize1 = TdrTypeUtil.cstrlen(szGangName) + 1;

				if ((long)(iPackLen1) != srcUsedSize1)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// The same prefix and terminator checks as for szGangName, here measured against
				// the 64-byte array.
				uint iPackLen2 = 0;
				ret = srcBuf.readUInt32(ref iPackLen2);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if ((int)(iPackLen2) > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)(iPackLen2) > szName.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > iPackLen2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				ret = srcBuf.readCString(ref szName, (int)(iPackLen2));
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 != szName[iPackLen2 - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int srcUsedSize2 = TdrTypeUtil.cstrlen(szName) + 1;

				if ((long)(iPackLen2) != srcUsedSize2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			ret = srcBuf.readUInt32(ref dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}






			ret = stPos.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the shared buffer before any read, so stPos.load below
			// reads from a buffer already in that state.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				// Exactly 20 bytes are consumed whatever the string length, with no length prefix
				// and no terminator check, unlike in unpack.
				int iOctets1 = 20;

				{
					ret = srcBuf.readCString(ref szGangName, iOctets1);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			{
				// Likewise, exactly 64 bytes are consumed for szName.
				int iOctets2 = 64;

				{
					ret = srcBuf.readCString(ref szName, iOctets2);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			ret = srcBuf.readUInt32(ref dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}





			ret = stPos.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Renders into a fresh TdrVisualBuf and copies the text out even when an error is
			// returned.
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapId]", "{0:d}", dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative indent is passed down unchanged; otherwise the nested stPos is indented
			// one level deeper than its header line.
			if (0 > indent)
			{
				ret = stPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Validates the array, then defers to the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO regardless of input and leaves sizeInfo
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
