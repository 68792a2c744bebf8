/*
 * Holds a language entry of three zero-terminated byte strings and converts it to and from tsf4g
 * TDR buffers. pack writes each string as a 4-byte length, the string bytes and a 0 byte, and
 * fills in the length only after the body is written. unpack reads that format back and checks
 * each length against the bytes left, the array's capacity and the terminator. load reads a
 * different layout: fixed-width fields with no length prefixes. A buffer written by pack must
 * therefore be read by unpack, not load. visualize prints the three strings, and the size-info
 * methods return an error code only.
 */
namespace RESINFO {
	/// <summary>
	/// Each string's array capacity, set in the constructor, is the limit that pack, unpack and
	/// load all enforce.
	/// </summary>
	public class ResLanguageConfig : tsf4g_csharp_interface {
	
		/// <summary>
		/// A C-style string: the content runs up to the first 0 byte, and the bytes after it are
		/// not written by pack.
		/// </summary>
		public byte[]	szKey;
		public byte[]	szChineseTraditionalText;
		/// <summary>
		/// Capacity 1 holds only the terminator, so this field can only be packed or unpacked as an
		/// empty string.
		/// </summary>
		public byte[]	szEnglistText;
		
		/// <summary>
		/// These sizes must stay in step with the 256, 256 and 1 limits written into pack, unpack
		/// and load.
		/// </summary>
		public ResLanguageConfig() {
			szKey = new byte[256];
			szChineseTraditionalText = new byte[256];
			szEnglistText = new byte[1];
		}
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		 
		/// <summary>
		/// Returns TDR_NO_ERROR without clearing or resizing the arrays.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		/// size must not exceed the array length. buffer and usedSize are updated only when every
		/// string packs.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// With both versions at 1, any cutVer ends as 1, e.g. 0 becomes 1 and 7 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				//变长类型[szKey]长度标识
				int iSzKeyPos = destBuf.getUsedSize();
				// The length is not known until the body is written, so 4 bytes are held here and
				// filled in afterwards.
				iRet = destBuf.reserve(sizeof(uint));
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szKey]本体
				int iSzKeyBodyPos = destBuf.getUsedSize();
				
				// Up to 255 characters are accepted, leaving room for the terminator within the
				// 256 bytes that unpack allows.
				int iSzKeyCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szKey);
				if (256 <= iSzKeyCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szKey, iSzKeyCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				// The terminator is written explicitly because writeCString is given only the
				// counted characters.
				iRet = destBuf.writeUInt8(0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szKey]长度赋值
				uint iSzKeySize = (uint)(destBuf.getUsedSize() - iSzKeyBodyPos);
				// The length includes the terminator. For "abc" it is 4, and this string adds 8
				// bytes in all: 4 for the length and 4 for the body.
				iRet = destBuf.writeUInt32(iSzKeySize, iSzKeyPos);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			{
				//变长类型[szChineseTraditionalText]长度标识
				int iSzChineseTraditionalTextPos = destBuf.getUsedSize();
				iRet = destBuf.reserve(sizeof(uint));
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szChineseTraditionalText]本体
				int iSzChineseTraditionalTextBodyPos = destBuf.getUsedSize();
				
				int iSzChineseTraditionalTextCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szChineseTraditionalText);
				// Same 255-character limit as szKey, matching this array's capacity of 256.
				if (256 <= iSzChineseTraditionalTextCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szChineseTraditionalText, iSzChineseTraditionalTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szChineseTraditionalText]长度赋值
				uint iSzChineseTraditionalTextSize = (uint)(destBuf.getUsedSize() - iSzChineseTraditionalTextBodyPos);
				iRet = destBuf.writeUInt32(iSzChineseTraditionalTextSize, iSzChineseTraditionalTextPos);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			{
				//变长类型[szEnglistText]长度标识
				int iSzEnglistTextPos = destBuf.getUsedSize();
				iRet = destBuf.reserve(sizeof(uint));
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szEnglistText]本体
				int iSzEnglistTextBodyPos = destBuf.getUsedSize();
				
				int iSzEnglistTextCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szEnglistText);
				// Any character at all fails here, so only an empty string packs. It always takes
				// 5 bytes: a length of 1 and a single 0.
				if (1 <= iSzEnglistTextCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szEnglistText, iSzEnglistTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szEnglistText]长度赋值
				uint iSzEnglistTextSize = (uint)(destBuf.getUsedSize() - iSzEnglistTextBodyPos);
				iRet = destBuf.writeUInt32(iSzEnglistTextSize, iSzEnglistTextPos);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize is set from the reader even on failure, so the caller sees where reading
		/// stopped.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// On failure, strings read before the failing one keep their new contents. Each string is
		/// checked fully before the next one is read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				//变长类型[szKey]长度
				uint iSzKeyCount = 0;
				// The 4-byte prefix counts the string bytes including the terminator, as pack
				// writes it.
				iRet = srcBuf.readUInt32(ref iSzKeyCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szKey]剩余数据长度不足
				if ((int)iSzKeyCount > srcBuf.getLeftSize()) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				//变长类型[szKey]元素容量不够
				if ((int)iSzKeyCount > szKey.GetLength(0)) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				//变长类型[szKey]最大下标小于1
				if (1 > iSzKeyCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				// Only after these checks is the counted number of bytes copied into szKey.
				iRet = srcBuf.readCString(ref szKey, (int)iSzKeyCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//检测[szKey]是否为字符串，读取的最后一个元素必须是'\0'
				if (0 != szKey[iSzKeyCount-1]) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				//元素长度应该等于有效值长度
				int iSzKeyNum = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szKey) + 1;
				if (iSzKeyCount != iSzKeyNum) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			{
				//变长类型[szChineseTraditionalText]长度
				uint iSzChineseTraditionalTextCount = 0;
				// The same checks as szKey follow, with this array's capacity of 256.
				iRet = srcBuf.readUInt32(ref iSzChineseTraditionalTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szChineseTraditionalText]剩余数据长度不足
				if ((int)iSzChineseTraditionalTextCount > srcBuf.getLeftSize()) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				//变长类型[szChineseTraditionalText]元素容量不够
				if ((int)iSzChineseTraditionalTextCount > szChineseTraditionalText.GetLength(0)) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				//变长类型[szChineseTraditionalText]最大下标小于1
				if (1 > iSzChineseTraditionalTextCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szChineseTraditionalText, (int)iSzChineseTraditionalTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//检测[szChineseTraditionalText]是否为字符串，读取的最后一个元素必须是'\0'
				if (0 != szChineseTraditionalText[iSzChineseTraditionalTextCount-1]) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				//元素长度应该等于有效值长度
				int iSzChineseTraditionalTextNum = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szChineseTraditionalText) + 1;
				if (iSzChineseTraditionalTextCount != iSzChineseTraditionalTextNum) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			{
				//变长类型[szEnglistText]长度
				uint iSzEnglistTextCount = 0;
				// With capacity 1, the checks that follow accept only a prefix of 1 followed by a
				// single 0 byte.
				iRet = srcBuf.readUInt32(ref iSzEnglistTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//变长类型[szEnglistText]剩余数据长度不足
				if ((int)iSzEnglistTextCount > srcBuf.getLeftSize()) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				//变长类型[szEnglistText]元素容量不够
				if ((int)iSzEnglistTextCount > szEnglistText.GetLength(0)) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				//变长类型[szEnglistText]最大下标小于1
				if (1 > iSzEnglistTextCount) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szEnglistText, (int)iSzEnglistTextCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				
				//检测[szEnglistText]是否为字符串，读取的最后一个元素必须是'\0'
				if (0 != szEnglistText[iSzEnglistTextCount-1]) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				//元素长度应该等于有效值长度
				int iSzEnglistTextNum = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szEnglistText) + 1;
				if (iSzEnglistTextCount != iSzEnglistTextNum) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize is taken from the reader whether or not load succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// disableEndian is called first. Each string is then read as a fixed-width block with no
		/// prefix or terminator checks: 256 + 256 + 1 = 513 bytes in all.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// The width equals the array capacity, so the whole array is overwritten from the
			// source.
			int iSzKeyCount = 256;
			
			iRet = srcBuf.readCString(ref szKey, iSzKeyCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			int iSzChineseTraditionalTextCount = 256;
			
			iRet = srcBuf.readCString(ref szChineseTraditionalText, iSzChineseTraditionalTextCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			// Only one byte is read, matching the 1-byte capacity of szEnglistText.
			int iSzEnglistTextCount = 1;
			
			iRet = srcBuf.readCString(ref szEnglistText, iSzEnglistTextCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// buffer receives the text produced so far, even if a later string fails to print.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// The strings are printed in declaration order, each under its bracketed name.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szKey]", szKey);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChineseTraditionalText]", szChineseTraditionalText);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnglistText]", szEnglistText);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// This overload checks only the array length and size before delegating; its result comes
		/// from the overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the reader holds and never writes
		/// sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
