/*
 * Holds a byte string szOpenId and three integers (wIndex, dwExp, dwExploit) and converts them
 * between this object and the TDR byte format. The byte[] overloads of pack, unpack and load check
 * the buffer arguments, wrap the array in a TdrWriteBuf or TdrReadBuf and forward to the buffer
 * overloads, which handle the fields one by one in a fixed order. pack and unpack carry the string
 * with a 4-byte length prefix. load reads a fixed 64-byte string slot with endian handling
 * switched off. visualize renders the fields as text, and getSizeInfo reports no size information.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGangSciTechDonateNtf : tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		/// <summary>
		/// Fixed 64-byte array. pack accepts fewer than 64 bytes before the first zero, so the
		/// string plus its terminator fits, and unpack copies at most 64 bytes into it.
		/// </summary>
		public Byte[] szOpenId;
		public UInt16 wIndex;
		public UInt32 dwExp;
		public UInt32 dwExploit;

		/// <summary>
		/// Only szOpenId needs allocating; the integer fields start at 0.
		/// </summary>
		public CSGangSciTechDonateNtf()
		{
			this.szOpenId = new Byte[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER when buffer is null, empty or shorter than
		/// size. buffer and usedSize are written back only when packing succeeds, so after a
		/// failure the caller's usedSize keeps its old value.
		/// </summary>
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
		/// <summary>
		/// Writes, in order: a 4-byte string length, the string bytes, a zero terminator, wIndex (2
		/// bytes), dwExp and dwExploit (4 bytes each). Example: szOpenId "abc" gets length 4, and
		/// the record is 4+4+2+4+4 = 18 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer =0)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so cutVer 0 and
			// cutVer 5 both become 1.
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

			// iLenSize remembers where the length prefix starts. The 4 reserved bytes are filled
			// in later, once the string's written size is known.
			iLenSize = destBuf.getUsedSize();
			iRet = destBuf.reserve((UInt32)(4));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iPackLenOff = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero. A count of 64 or more leaves no room for
			// the terminator and is rejected with TDR_ERR_STR_LEN_TOO_BIG.
			int iszOpenIdLen = TdrTypeUtil.cstrlen(this.szOpenId);
			if (iszOpenIdLen >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szOpenId, (int)iszOpenIdLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iCurUsedSizeI = destBuf.getUsedSize();
			// Writes into the reserved prefix at iLenSize the number of bytes written since
			// iPackLenOff, which is the string length plus one for the terminator.
			iRet = destBuf.writeUInt32((UInt32)(iCurUsedSizeI - iPackLenOff), iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwExploit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when reading fails, showing how far the read got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// Reads the fields in the order pack writes them, and checks the string prefix before
		/// copying any string bytes.
		/// </summary>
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
			// stPackLen must fit in the remaining input and in the 64-byte szOpenId, and must be
			// at least 1 so there is a terminator byte. Example: a prefix of 65 fails with
			// TDR_ERR_STR_LEN_TOO_BIG even when enough input remains.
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

			// The last byte copied must be the zero terminator.
			if (!((byte)(0) == this.szOpenId[stPackLen - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// The first zero must also be that last byte. With prefix 4, the bytes "ab\0\0" give
			// cstrlen 2 + 1 = 3, not 4, and are rejected with TDR_ERR_STR_LEN_CONFLICT.
			Int64 iszOpenIdLen = TdrTypeUtil.cstrlen(this.szOpenId) + 1;
			if (stPackLen != iszOpenIdLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt16(ref this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwExploit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		
		/// <summary>
		/// usedSize is set even when reading fails.
		/// </summary>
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
		/// <summary>
		/// Reads a fixed layout with no length prefix: 64 bytes of szOpenId, then wIndex, dwExp and
		/// dwExploit, 74 bytes in all. disableEndian is called on srcBuf before any read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer =0)
		{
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
			int iszOpenIdCount = 64;

			iRet = srcBuf.readCString(ref this.szOpenId,(int)(iszOpenIdCount));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwExploit);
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
		
		/// <summary>
		/// Emits each field as one labelled entry using indent and separator. szOpenId goes through
		/// printString and the integers print as decimal. Stops at the first print that fails and
		/// returns its code.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent=0, char separator='\n')
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", this.szOpenId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wIndex]","{0:d}",this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwExp]","{0:d}",this.dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwExploit]","{0:d}",this.dwExploit);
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
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. The byte[] overload
		/// only adds the empty and too-short buffer checks.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
