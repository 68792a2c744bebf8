/*
 * Serializes a request holding a zero-terminated id string and a combat type byte. The byte-array
 * pack and unpack overloads check and wrap the caller's array, then hand off to the buffer-based
 * overloads. Those overloads write or read szOpenid as a 4-byte length prefix followed by the
 * string and its terminator, then bCombatType. load reads a different, fixed layout: it turns off
 * endian conversion and reads 64 bytes for szOpenid, then the type byte. visualize renders both
 * fields as text, and getSizeInfo reports that the type has no variable-size header.
 */
using System;

namespace PkgCS
{
	public class EndCombatReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so the cutVer normalization in pack, unpack and load
		/// always ends at 1 and the BASEVERSION check cannot fail: cutVer 0 or 5 becomes 1, and 1
		/// is not below BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// Zero-terminated bytes in a fixed 64-byte array; pack accepts at most 63 bytes before the
		/// terminator, and unpack accepts at most 64 bytes including it.
		/// </summary>
		public byte[] szOpenid;
		public byte bCombatType;

		public EndCombatReq()
		{
			// unpack and load fill this array in place, and unpack checks incoming lengths against
			// its size, so it must stay 64 bytes long.
			szOpenid = new byte[64];
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size that claims more bytes than the array
			// holds.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = pack(ref destBuf, cutVer);
			if (errCode == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK)
			{
				// buffer and usedSize change only when packing succeeds; on any error the caller's
				// values are left as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
			// to it.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			{

				// The position of the length prefix is saved and 4 bytes are reserved there, so
				// the string length can be written back once it is known.
				int unionPos = destBuf.getUsedSize();
				errCode = destBuf.reserve(4);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				int unionBasePos = destBuf.getUsedSize();
				int iNum = 0;
				iNum = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
				// A length of 64 or more would leave no room for the terminator inside szOpenid's
				// 64 bytes.
				if (64 <= iNum)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
				}
				
				errCode = destBuf.writeCString(szOpenid, iNum);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				// writeCString is given only iNum bytes, the length without the terminator, so the
				// zero byte is written on its own.
				errCode = destBuf.writeUInt8(byte.MinValue);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				// The prefix counts the string plus its terminator: for "abc", iNum is 3, four
				// bytes follow the prefix, and 4 is written back at unionPos.
				int elemUsedSize = destBuf.getUsedSize() - unionBasePos;
				errCode = destBuf.writeUInt32((uint)(elemUsedSize), unionPos);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}

			}

			
			
			errCode = destBuf.writeUInt8(bCombatType);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, showing how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			{

				uint unionSize = 0;
				errCode = srcBuf.readUInt32(ref unionSize);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				// The prefix is checked against the bytes left in the reader, the 64-byte array
				// and a minimum of 1 for the terminator before anything is copied.
				if ((int)unionSize > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
				}
				
				if ((int)unionSize > szOpenid.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_ARRAYSIZE_FOR_DATA;
				}

				if (1 > unionSize)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INSUFFICIENT_DATA_FOR_LENGTH_INDICATOR;
				}
				errCode = srcBuf.readCString(ref szOpenid, (int)unionSize);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
				
				// The last byte read must be the terminator; a prefix of 3 followed by "abc" fails
				// here.
				if (!(szOpenid[unionSize - 1] == 0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_ENDED;
				}
				
				// No zero may come earlier either: a prefix of 4 followed by 'a', 'b', 0, 0 passes
				// the check above but fails here, because cstrlen gives 2 and 2 + 1 is not 4.
				Int32 iSelfSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
				if (!(unionSize == iSelfSize))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_ENDED;
				}

			}

			
			
			errCode = srcBuf.readUInt8(ref bCombatType);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		}
	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{ 
			// load uses a fixed-width layout with no length prefix, unlike unpack, and turns off
			// endian conversion on the reader before reading.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			{
				// The full 64 bytes are read for szOpenid, whatever the length of the string
				// stored in them.
				Int32 iLen = 64;
				errCode = srcBuf.readCString(ref szOpenid, iLen);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
				{
					return errCode;
				}
			}
			
			
			errCode = srcBuf.readUInt8(ref bCombatType);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		} 
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
		
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
			
			
			// Printed as two hex digits, so a value of 10 shows as 0x0a.
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCombatType]", "0x{0:x2}", bCombatType);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
	
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_VARIABLE_STRUCT;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type has no variable-length header, so this always returns
			// TDR_ERR_NOT_VARIABLE_STRUCT and never sets sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
		}
	}
}
