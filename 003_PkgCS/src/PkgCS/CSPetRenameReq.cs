/*
 * Holds an order id, a pet id and a 32-byte name, and converts them to and from bytes or a text
 * dump. Each byte-array entry point checks the array and size, wraps the array in a TDR read or
 * write buffer and hands off to an overload that works on that buffer. visualize works the same
 * way with a text buffer. pack and unpack share one layout in which the name carries a byte-count
 * prefix. load reads the name as a fixed 32-byte field with endian conversion disabled. Every
 * method returns the first TdrError code that is not TDR_NO_ERROR and skips the remaining fields.
 */
namespace PkgCS
{
public class CSPetRenameReq : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public ulong ullOrderID;
    public int iPetID;
    /// <summary>
    /// Name as a zero-terminated byte string in a 32-byte array. pack needs the terminator within
    /// these 32 bytes, and unpack and load fill this same array in place.
    /// </summary>
    public byte[] szName;
    public CSPetRenameReq()
    {
        szName = new byte[32];
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Rejects a null or empty array and a size larger than the array. On success, buffer is
    /// replaced by the write buffer's start and usedSize gets the byte count. On failure, neither
    /// ref argument is changed.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)         {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
     }

    public tsf4g_tdr_csharp.TdrError.ErrorType   pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. With both constants
        // at 1, cutVer 0 becomes 1 and 7 becomes 1, so the BASEVERSION test below only rejects
        // once the constants differ.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
        }
        // Fields go out in a fixed order: order id, pet id, then the length-prefixed name. unpack
        // must read them in the same order.
        iRet = destBuf.writeUInt64(ullOrderID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // begPos1 marks the 4-byte slot reserved for the name's byte count, which is not known
        // until the name is written. begPos2 marks where the name bytes start.
        int begPos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int begPos2 = destBuf.getUsedSize();
        int iLen = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
        // cstrlen counts the bytes before the first zero. A result of 32 or more leaves no room
        // for the terminator in the array, so packing stops with a buffer error.
        if ((32)<=iLen)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
        }
        iRet = destBuf.writeCString(szName,iLen);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The terminating zero is written explicitly, so the count below includes it.
        iRet = destBuf.writeUInt8(0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int tailPos = destBuf.getUsedSize();
        // Count is the name bytes plus the terminator, stored into the reserved slot at begPos1.
        // For example, the name "abc" gives 3 bytes + 1 zero = 4.
        uint uiCount = (uint)(tailPos - begPos2);
        iRet = destBuf.writeUInt32(uiCount, begPos1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same argument checks as pack. usedSize is set whether or not unpacking succeeds, so after a
    /// failure it shows how far reading got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)        
    {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
        }
        iRet = srcBuf.readUInt64(ref  ullOrderID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref  iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Reads the byte count written by pack and checks it before copying. It must fit in the
        // remaining input and in szName, and it must be at least 1 so there is room for the
        // terminator.
        uint uiCpSize = 0;
        iRet = srcBuf.readUInt32(ref  uiCpSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)uiCpSize > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_FOR_UNPACK;
        }
        if ((int)uiCpSize > szName.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
        }
        if (1 > uiCpSize)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_CUT_STRIP;
        }
        // Copies exactly uiCpSize bytes into the start of szName. Any bytes past that keep their
        // earlier contents.
        iRet = srcBuf.readCString(ref szName,(int)uiCpSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last copied byte must be the zero terminator, or the name is rejected.
        if (0 != szName[uiCpSize-1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSTR_OUT_OF_STR_LIB;
        }
        // cstrlen + 1 must equal the count, which rejects a zero earlier in the name. For example,
        // count 4 with bytes a,b,c,0 gives 3+1 = 4 and passes, while a,0,c,0 gives 1+1 = 2 and
        // fails.
        int iLen = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
        iLen = iLen + 1;
        if (uiCpSize != iLen)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSTR_OUT_OF_STR_LIB;
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType   load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)        
    {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType   load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)		
		{
            // Endian conversion is turned off on the read buffer before any field is read. Fields
            // come in the same order as in unpack, but with no byte-count prefix for the name.
            srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
			}
        iRet = srcBuf.readUInt64(ref  ullOrderID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref  iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The name is read as a fixed field the full size of szName, so 32 bytes are consumed
        // whatever the name's length.
        int strSize = 32;
        iRet = srcBuf.readCString(ref szName,strSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

			return iRet;
		}


	  
	/// <summary>
	/// Builds a fresh text buffer, fills it field by field and hands back its text. buffer is
	/// assigned even when a field fails, so it can hold a partial dump.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(ref string buffer, int indent,char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

	public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Fields are printed in layout order under bracketed labels, integers in decimal. Printing
        // stops at the first error.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullOrderID]","{0:d}",ullOrderID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPetID]","{0:d}",iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,separator, "[szName]",szName);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks the array and size, then defers to the buffer overload, so a valid array still yields
    /// TDR_ERR_LIB_GET_NOT_REFER_SIZE. sizeInfo is left unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
	    {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
            return iRet;
	    }

	 /// <summary>
	 /// Returns TDR_ERR_LIB_GET_NOT_REFER_SIZE without reading srcBuf or assigning sizeInfo.
	 /// </summary>
	 public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_GET_NOT_REFER_SIZE;
		}
}
}
