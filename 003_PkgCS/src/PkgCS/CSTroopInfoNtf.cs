/*
 * Wraps one SendTroopsData record as a message that can be packed to bytes, unpacked or loaded
 * back from bytes, and rendered as text. Each operation has two overloads: the byte-array overload
 * checks its arguments and wraps the array in a TdrWriteBuf or TdrReadBuf. The buffer overload
 * sets the version and passes the same buffer straight to stTroopsData. The message writes no
 * bytes of its own around the record, so its wire form is exactly the record's.
 */
using tsf4g_tdr_csharp;
using PkgCS;

namespace PkgCS
{
	public class CSTroopInfoNtf : tsf4g_csharp_interface
	{
		//定义成员字段
		public SendTroopsData stTroopsData; /* 类型是: SendTroopsData */ 

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public CSTroopInfoNtf()
		{
			// Created here so every method can delegate without a null check; construct() only
			// resets the record's fields and never replaces this object.
			stTroopsData = new SendTroopsData();
			
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
		
			iRet = stTroopsData.construct();
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			// Rejects a null or empty array and a size larger than the array; a zero or negative
			// size is not rejected here.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			iRet = pack( ref destBuf, cutVer );
			// The caller's array reference and usedSize change only on success; on any failure
			// both keep the values they had before the call.
			if (TdrError.ErrorType.TDR_ERR_SUCCESS == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			// A version of 0, or one above CURRVERSION, is treated as CURRVERSION. With both
			// constants at 1, an input of 0 becomes 1 and an input of 5 becomes 1, so every input
			// ends up as 1 and the base-version check below cannot fail yet.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			iRet = stTroopsData.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = unpack(ref srcBuf, cutVer);

			// usedSize is assigned even when unpacking fails, unlike pack, which leaves it
			// untouched on failure.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			iRet = stTroopsData.unpack(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader setting is changed before the version check, so it stays changed on the
			// caller's reader even when this call returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			iRet = stTroopsData.load(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTroopsData]", true);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged, and a non-negative one is deepened by
			// one level: indent 0 gives the record 1, while indent -1 gives it -1.
			if (0 > indent)
			{
				iRet = stTroopsData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTroopsData.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_UTIL_NOT_SUPPORTED without reading the buffer, so the
			// byte-array overload above builds a reader only to get this result.
			return TdrError.ErrorType.TDR_ERR_UTIL_NOT_SUPPORTED;
		}
	}
}
