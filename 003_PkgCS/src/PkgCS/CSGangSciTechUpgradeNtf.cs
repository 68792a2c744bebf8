/*
 * Carries a notice made of a 64-byte zero-terminated open id, a 32-bit time and a 16-bit index.
 * pack writes the id behind a 4-byte length prefix that is filled in after the string is written,
 * then writes dwTime and wIndex. unpack reads that layout back and checks that the prefix, the
 * terminator and the string length agree. load reads a different layout, with the id as a fixed
 * 64-byte block and no prefix, so data written by pack must be read with unpack, not load. The
 * byte[] overloads validate the array and delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGangSciTechUpgradeNtf : tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		public Byte[] szOpenId;
		public UInt32 dwTime;
		public UInt16 wIndex;

		public CSGangSciTechUpgradeNtf()
		{
			// Fixed at 64 bytes: pack accepts at most 63 characters so the terminator still fits,
			// and unpack rejects a prefix larger than this array's length.
			this.szOpenId = new Byte[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer =0)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			int iPackLenOff;
			int iLenSize;

			// iLenSize is where the 4 reserved length bytes start and iPackLenOff is where the
			// string starts; the length is patched into the first position once the string has
			// been written.
			iLenSize = destBuf.getUsedSize();
			iRet = destBuf.reserve((UInt32)(4));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iPackLenOff = destBuf.getUsedSize();
			int iszOpenIdLen = TdrTypeUtil.cstrlen(this.szOpenId);
			// A length of 64 or more leaves no room for the terminator in a 64-byte field, so pack
			// stops with TDR_ERR_STR_LEN_TOO_BIG; 63 characters plus the zero is the largest id
			// accepted.
			if (iszOpenIdLen >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szOpenId, (int)iszOpenIdLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is written separately, and the prefix counts it: for an id "abc" the
			// string takes 3 bytes plus 1 zero, so the prefix becomes 4.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iCurUsedSizeI = destBuf.getUsedSize();
			// This overload writes at iLenSize instead of appending, so dwTime and wIndex still
			// follow straight after the terminator.
			iRet = destBuf.writeUInt32((UInt32)(iCurUsedSizeI - iPackLenOff), iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			// usedSize is updated even on failure, showing how far reading got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer =0)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			UInt32 stPackLen = 0;
			iRet = srcBuf.readUInt32(ref stPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix must fit in the bytes left and in the 64-byte array, and must be at least
			// 1, since even an empty id carries its terminator.
			if ((int)stPackLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)stPackLen > this.szOpenId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > stPackLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szOpenId,(int)(stPackLen));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Two checks reject a prefix that disagrees with the string: the last byte must be
			// zero, and the prefix must equal the id length plus one. 'a','b','c',0 with prefix 4
			// passes, but 'a',0,'c',0 with prefix 4 gives 1 + 1 = 2 and fails as a conflict.
			if (!((byte)(0) == this.szOpenId[stPackLen - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			Int64 iszOpenIdLen = TdrTypeUtil.cstrlen(this.szOpenId) + 1;
			if (stPackLen != iszOpenIdLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt32(ref this.dwTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer =0)
		{
			// The buffer's endian handling is turned off before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads a fixed 64-byte block with no length prefix before dwTime and wIndex, so load
			// expects a 64 + 4 + 2 byte layout rather than what pack writes.
			int iszOpenIdCount = 64;

			iRet = srcBuf.readCString(ref this.szOpenId,(int)(iszOpenIdCount));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent=0, char separator='\n')
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer=destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent=0, char separator='\n')
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", this.szOpenId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTime]","{0:d}",this.dwTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wIndex]","{0:d}",this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so the
			// byte[] overload above can only fail.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
