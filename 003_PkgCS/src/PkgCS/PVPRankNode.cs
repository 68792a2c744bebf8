/*
 * Serializes one ranking entry (a score, three zero-terminated byte strings and a server area id)
 * to and from byte buffers, and prints it as text. Each operation comes as a pair: a wrapper
 * checks a raw byte array and wraps it in a Tdr buffer, and a worker walks the five fields in one
 * fixed order. pack and unpack use a compact layout in which each string is preceded by a 4-byte
 * length that includes its terminator. load instead reads a layout where every string takes its
 * full array size. Every method reports failure through a TdrError code and stops at the first
 * failing step, leaving later fields untouched.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	//定义在数据段中的排名节点
    public class PVPRankNode: tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so the cut-version handling in pack, unpack and load
		/// always settles on version 1.
		/// </summary>
		public static readonly uint  BASEVERSION = 1;
		public static readonly uint  CURRVERSION = 1;
		public uint  dwScore;    /* 积分 */
		/// <summary>
		/// The array size is the capacity in bytes including the terminating zero: pack rejects
		/// content of 64 or more bytes, unpack rejects a length prefix above 64, and load reads
		/// exactly 64 bytes.
		/// </summary>
		public byte[]  szOpenid = new byte[64];
		/// <summary>
		/// Same capacity rule as szOpenid, with 128 bytes here and 512 for szPotraitURL below.
		/// </summary>
		public byte[]  szNickname = new byte[128];
		public byte[]  szPotraitURL = new byte[512];    /* 头像URL地址 */
		public uint  dwSvrAreaId;    /* 所在区服ID */
		

		/// <summary>
		/// Returns success without touching any field, since the arrays already get their sizes
		/// from their initializers.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}
		/**
		*pack函数
		*将本地结构体封包到buffer中，
		*@param[in] cutVer 协议被裁减到的版本号
		*/
		public TdrError.ErrorType pack(
		ref byte[] buffer,    /* 待写入数据的缓冲区 */
		int size,    /* 缓冲区的长度 */
		ref int usedSize,    /* 输出写入的数据的长度 */
		uint cutVer      /* 协议被裁减到的版本号 */
		)
		{
			// Rejects a null or empty array and a size larger than the array, so the write buffer
			// never claims more room than the array has.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				TdrError.ErrorType defaultRetCode = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return defaultRetCode;
			}
			
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack( ref destBuf,  cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's array is replaced and usedSize is set only on success; on failure
				// usedSize keeps its old value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes the fields in the order unpack reads them: score, openid, nickname, portrait URL,
		/// area id. Any reordering here must be mirrored in unpack and load.
		/// </summary>
		public TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf,    /* 写入的缓冲区 */
		uint cutVer     /* 协议被裁减到的版本号 */
		)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalizes the requested version: 0 or anything above CURRVERSION becomes
			// CURRVERSION, so with the current constants every call proceeds as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return ret;
			}
			
			ret = destBuf.writeUInt32(dwScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iBegin;
			int iSize;
			int iCstrLen;
			// Each string is written as a 4-byte length slot followed by its bytes and a zero. The
			// slot is reserved first because the length is known only after writing. For a
			// nickname "abc", cstrlen gives 3, three bytes plus the zero are written, and 4 goes
			// into the slot at iBegin.
			iBegin = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iSize = destBuf.getUsedSize();
			// A length of 64 means no zero byte was found inside the array, leaving no room for
			// the terminator the reader demands.
			iCstrLen = TdrTypeUtil.cstrlen(szOpenid);
			if (iCstrLen >= 64)
			{
				ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				return ret;
			}
			ret = destBuf.writeCString(szOpenid, iCstrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iCurUsedSize;
			// Measured from iSize, the position just after the reserved slot, so the stored length
			// counts the string and its terminator but not the slot itself.
			iCurUsedSize = destBuf.getUsedSize() - iSize;
			ret = destBuf.writeUInt32((uint)iCurUsedSize,iBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iBegin = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iSize = destBuf.getUsedSize();
			iCstrLen = TdrTypeUtil.cstrlen(szNickname);
			if (iCstrLen >= 128)
			{
				ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				return ret;
			}
			ret = destBuf.writeCString(szNickname, iCstrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iCurUsedSize = destBuf.getUsedSize() - iSize;
			ret = destBuf.writeUInt32((uint)iCurUsedSize,iBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iBegin = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iSize = destBuf.getUsedSize();
			iCstrLen = TdrTypeUtil.cstrlen(szPotraitURL);
			if (iCstrLen >= 512)
			{
				ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				return ret;
			}
			ret = destBuf.writeCString(szPotraitURL, iCstrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iCurUsedSize = destBuf.getUsedSize() - iSize;
			ret = destBuf.writeUInt32((uint)iCurUsedSize,iBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The area id follows the last string directly with no length prefix, as dwScore does
			// before the first string.
			ret = destBuf.writeUInt32(dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

		/**
		*unpack函数
		*将buffer中的数据解包到本地结构体中
		*@param[in] cutVer 协议被裁减到的版本号
		*/
		public TdrError.ErrorType unpack(
		ref byte[] buffer,    /* 待读出数据的缓冲区 */
		int size,    /* 缓冲区的长度 */
		ref int usedSize,    /* 输出读出的数据的长度 */
		uint cutVer      /* 协议被裁减到的版本号 */
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				TdrError.ErrorType defaultRetCode = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return defaultRetCode;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack( ref srcBuf,  cutVer);
			// Unlike pack, this sets usedSize even when unpacking fails, so it shows how far
			// reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads exactly the layout pack writes, and it must stay in step with it field by field.
		/// </summary>
		public TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,    /* 读出的缓冲区 */
		uint cutVer     /* 协议被裁减到的版本号 */
		)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Each length prefix is checked against the bytes left to read, the array capacity and
			// a minimum of 1 before any string bytes are copied. A corrupt prefix therefore cannot
			// read past the input or overrun the field.
			uint iCurUsedSize = 0;
			ret = srcBuf.readUInt32(ref iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)iCurUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iCurUsedSize > szOpenid.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iCurUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szOpenid, (int)iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The last copied byte must be the terminator.
			if (0 != szOpenid[iCurUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The first zero must also be that last byte. For a prefix of 4 holding "ab\0\0",
			// cstrlen+1 is 3, not 4, so the entry is rejected as conflicting.
			int iCstrLen = TdrTypeUtil.cstrlen(szOpenid) + 1;
			if (iCurUsedSize != iCstrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iCurUsedSize = 0;
			ret = srcBuf.readUInt32(ref iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)iCurUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iCurUsedSize > szNickname.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iCurUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szNickname, (int)iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szNickname[iCurUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iCstrLen = TdrTypeUtil.cstrlen(szNickname) + 1;
			if (iCurUsedSize != iCstrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iCurUsedSize = 0;
			ret = srcBuf.readUInt32(ref iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)iCurUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iCurUsedSize > szPotraitURL.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iCurUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szPotraitURL, (int)iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szPotraitURL[iCurUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iCstrLen = TdrTypeUtil.cstrlen(szPotraitURL) + 1;
			if (iCurUsedSize != iCstrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Read last, matching the position where pack wrote it.
			ret = srcBuf.readUInt32(ref dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}



		public TdrError.ErrorType load(
		ref byte[] buffer,    
		int size,    
		ref int usedSize,    	    
		uint cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				TdrError.ErrorType defaultRetCode = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return defaultRetCode;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load( ref srcBuf,  cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;

		}

		/// <summary>
		/// Reads the fixed-width layout: the score, then 64, 128 and 512 raw bytes for the three
		/// strings, then the area id. There are no length prefixes and no terminator checks, so the
		/// input must hold every array in full.
		/// </summary>
		public TdrError.ErrorType load(
		ref TdrReadBuf srcBuf,    /* 读出的缓冲区 */
		uint cutVer                        /*协议被裁减到的版本号*/
		)
		{
			// Calls disableEndian on the source buffer before any read, a step unpack does not
			// take.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iCount;
			// iCount is the full array size, so the whole array is overwritten, including any
			// bytes after the string's terminator.
			iCount = 64; // szOpenid
			ret = srcBuf.readCString(ref szOpenid, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iCount = 128; // szNickname
			ret = srcBuf.readCString(ref szNickname, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			iCount = 512; // szPotraitURL
			ret = srcBuf.readCString(ref szPotraitURL, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Collects the text in a fresh TdrVisualBuf and hands it back through buffer even when
		/// printing fails midway, so partial output can be returned alongside an error code.
		/// </summary>
		public TdrError.ErrorType visualize(
		ref string buffer,
		int indent,
		char separator
		)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf,  indent,  separator);
			buffer = destBuf.getVisualBuf();
			return iRet;

		}

		/// <summary>
		/// Prints the five fields in wire order, numbers through printVariable with {0:d} and byte
		/// arrays through printString, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(
		ref TdrVisualBuf destBuf,   /* 用来存放文本串的缓存 */
		int indent,    /* 建议打印键值对前添加的缩进字符数 */
		char separator    /* 打印上层结构时建议的分隔符 */
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[dwScore]", "{0:d}", dwScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOpenid]", szOpenid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szNickname]", szNickname);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szPotraitURL]", szPotraitURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[dwSvrAreaId]", "{0:d}", dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		

		/// <summary>
		/// Wraps the data in a read buffer after a length check and returns the worker's result
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
		byte[] buffer,    /* 数据缓冲区 */
		int size,    /* 数据缓冲区的大小 */
		ref uint sizeInfo /* 标识可变长成员使用的大小信息对象 */
		)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				TdrError.ErrorType defaultRetCode = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return defaultRetCode;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;		
		}

		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,    /* 输入数据缓冲区 */
            ref uint sizeInfo          /* 标识可变长成员使用的大小信息对象 */
		)
		{
		    // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer or touching
		    // sizeInfo.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
