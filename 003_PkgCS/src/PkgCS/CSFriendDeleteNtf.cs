/*
 * Holds a count and up to 50 zero-terminated byte strings, and converts them to and from TDR
 * buffers. pack and unpack use a compact layout: the count as a 32-bit integer, then, for each of
 * the first iCount strings, a 4-byte length followed by the string bytes and a terminating zero.
 * load instead reads a fixed block made of the count and all 50 slots of 64 bytes, and never
 * checks the count. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and delegates to the buffer overload. The buffer overload does the work and reports any failure
 * through the returned error code.
 */
namespace PkgCS
{
	using System;
	using tsf4g_tdr_csharp;
	public class CSFriendDeleteNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates all 50 slots of 64 bytes up front. unpack reads into these arrays in place and
		/// uses each slot's length as the limit for one string, so the slots must exist before
		/// unpack or load runs.
		/// </summary>
		public CSFriendDeleteNtf()
		{
			aszOpenid = new byte[50][];
			for(int l=0;l<50;l++)
			{
				aszOpenid[l] = new byte[64];
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size claiming more bytes than the array holds;
			// buffer and usedSize are then left as the caller passed them.
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = pack(ref destBuf,  cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are replaced only when packing succeeds; on any error the
				// caller keeps its original values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, means the current version. With BASEVERSION
			// and CURRVERSION both 1, every cutVer ends up as 1, so the check below passes.
			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_LESS_ERROR;
			}

			// The count must lie in 0..50, the number of slots in aszOpenid.
			if (50 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_GREATER_ERROR;
			}

			for(int l=0; l<iCount; l++)
			{
				// Records where the 4-byte length belongs and reserves it. The length is only
				// known once the string has been written, so it is patched in at this offset
				// afterwards.
				int nPackageReserve315948557 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				int nPackageSize315948557 = destBuf.getUsedSize();

				int iUsedUnit;

				iUsedUnit = TdrTypeUtil.cstrlen(aszOpenid[l]);

				// A string must leave room for its terminator inside a 64-byte slot, so at most 63
				// bytes are written and a 64-byte run is refused.
				if( 64 <= iUsedUnit)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_STRLEN_ERROR;
				}

				iRet = destBuf.writeCString(aszOpenid[l], iUsedUnit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The terminating zero is written explicitly after the counted bytes, which is why
				// unpack expects at least one byte per entry.
				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The patched length counts the string and its terminator. For the three bytes
				// 'a','b','c', the bytes after the reservation are 3 + 1, so 4 is stored in the
				// reserved slot.
				nPackageSize315948557 = destBuf.getUsedSize() - nPackageSize315948557;
				iRet = destBuf.writeUInt32((UInt32)nPackageSize315948557, nPackageReserve315948557);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,  cutVer);
			// usedSize is set from the reader even when unpack fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_LESS_ERROR;
			}

			if (50 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_GREATER_ERROR;
			}

			for( int l=0; l < iCount; l++)
			{
				System.UInt32 iPackageSize315948557 = 0;

				iRet = srcBuf.readUInt32(ref iPackageSize315948557);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}

				// Each stored length must be covered by the remaining input and fit the slot (64
				// bytes with the constructor's arrays). It must also be at least 1, because even
				// an empty string carries its terminator.
				if((int)iPackageSize315948557 > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_ERROR;
				}

				if((int)iPackageSize315948557 > aszOpenid[l].GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_REFER_STRLEN_ERROR;
				}

				if (1 > iPackageSize315948557)
				{
					return TdrError.ErrorType.TDR_ERR_STRLEN_LESS_ERROR;
				}

				iRet = srcBuf.readCString(ref aszOpenid[l],(int)iPackageSize315948557);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}

				// The last byte read must be zero, and the string length plus one must equal the
				// stored length, so a zero inside the data is refused. For example, a stored
				// length of 4 holding 'a',0,'b',0 gives a string length of 1; 1 + 1 is not 4, so
				// unpack fails.
				if ((int)0 !=(int)aszOpenid[l][iPackageSize315948557-1])
				{
					return TdrError.ErrorType.TDR_ERR_STRLEN_NOT_END_ZERO;
				}

				int iSizeInfo315948557 = TdrTypeUtil.cstrlen(aszOpenid[l]);
				iSizeInfo315948557 = iSizeInfo315948557 + 1;

				if ((UInt32)iSizeInfo315948557 != iPackageSize315948557)
				{
					return TdrError.ErrorType.TDR_ERR_STRLEN_NOT_END_ZERO;
				}

			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,  cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the reader before anything else, which unpack does not
			// do.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			// Here the count is read but not range checked, and it does not limit the loop below.
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Asks readCString for 64 bytes for every one of the 50 slots, whatever iCount says.
			for(int l=0; l<50; l++)
			{
				int iLoadStringSize = 64;
				iRet = srcBuf.readCString(ref aszOpenid[l],iLoadStringSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visual_buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visual_buf, indent, separator );
			buffer = visual_buf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The count is printed first. An out-of-range value then stops the output after that
			// single line.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_LESS_ERROR;
			}

			if (50 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_GREATER_ERROR;
			}

			for(int l=0; l<iCount; l++)
			{
				// Each of the first iCount strings is printed with its index.
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszOpenid]",l,aszOpenid[l]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns the not-supported error and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_PLATFORM_NOT_SUPPORT_ERROR;
		}

		/// <summary>
		/// Number of leading entries of aszOpenid in use; pack, unpack and visualize accept 0 to
		/// 50.
		/// </summary>
		public int iCount;
		/// <summary>
		/// 50 fixed slots of 64 bytes, each holding one zero-terminated string.
		/// </summary>
		public byte[][] aszOpenid;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};

}
