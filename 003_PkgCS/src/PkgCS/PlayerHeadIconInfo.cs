/*
 * Serializes a one-byte VIP level and a zero-terminated icon URL, held in a 256-byte array, to and
 * from TDR buffers. pack writes the level byte, then a four-byte length slot, then the URL bytes
 * and a zero terminator, and finally back-fills the slot. unpack reads that same layout and
 * cross-checks the stored length against where the terminator actually sits. load reads the level
 * byte and then a C string directly after it, with no length slot. The byte-array overloads wrap
 * the array in a TDR buffer and delegate, and visualize prints both fields.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class PlayerHeadIconInfo:tsf4g_csharp_interface{

public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public Byte bVipLevel=0;
        /// <summary>
        /// Sized to 256 by the constructor; pack and unpack both use that size as the limit on
        /// string length.
        /// </summary>
        public Byte[] szIconUrl;
public PlayerHeadIconInfo()
{
szIconUrl = new Byte[256];
}

public TdrError.ErrorType construct()
{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
}

public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bVipLevel
		
         iRet = destBuf.writeUInt8(bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
       
		
        //结束检查变量bVipLevel
	

 
       
		
		
        int iSelectMarkPos = destBuf.getUsedSize();
        // Reserves the four-byte length slot and remembers where it starts; its value is written
        // once the URL's packed size is known.
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The stored length counts bytes from this position onward.
        int iSelectBeginPos = destBuf.getUsedSize();
		
 
       
	
    //变量szIconUrl
    
    int iszIconUrlInfoLen;
    // cstrlen counts the bytes before the first zero. A count of 256 or more leaves no room for a
    // terminator in the 256-byte array, so the string is rejected.
    iszIconUrlInfoLen = TdrTypeUtil.cstrlen(szIconUrl);
    if(iszIconUrlInfoLen >= 256)
	{
		iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
       return iRet;
	}
	 // Only the counted bytes are written here; the terminator is written separately just below.
	 iRet = destBuf.writeCString(szIconUrl, iszIconUrlInfoLen);
     if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
     {
         return iRet;
     }
    
    //结束检查变量szIconUrl

 
    byte ztmp_13 = 0;
    // Writes the zero terminator after the URL bytes, so the stored length includes it.
    iRet = destBuf.writeUInt8(ztmp_13);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }


    // The stored length is the number of bytes written since iSelectBeginPos. For the URL abc that
    // is 3 + 1 = 4, making the whole record 1 + 4 + 4 = 9 bytes. Passing a position to writeUInt32
    // overwrites the reserved slot rather than appending.
    int iActualSelectUnionEntryPackSize = destBuf.getUsedSize();
    iActualSelectUnionEntryPackSize -= iSelectBeginPos;
    iRet = destBuf.writeUInt32((UInt32)iActualSelectUnionEntryPackSize, iSelectMarkPos);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }


 
        return iRet;
}

public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bVipLevel
		
		
        iRet = srcBuf.readUInt8(ref bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量bVipLevel
		
		

        UInt32 iSelectDataPackSize = 0;
        // Reads the length slot that pack wrote, then rejects it if it exceeds the bytes left in
        // srcBuf.
        iRet = srcBuf.readUInt32(ref iSelectDataPackSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)iSelectDataPackSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        int iActualSelectUnionEntryPackSize=0;

		
	//处理变量szIconUrl
    if((int)iSelectDataPackSize > szIconUrl.GetLength(0))
	{
			 // A stored length larger than the 256-byte array is refused before any bytes are
			 // copied.
			 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
    // A length of 0 cannot hold even the terminator. Rejecting it also keeps
    // szIconUrl[iSelectDataPackSize - 1] in range further down.
    if(1 > iSelectDataPackSize)
	{
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	 iRet = srcBuf.readCString(ref szIconUrl, (int)(iSelectDataPackSize));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
         return iRet;
    }
    // The last byte read must be the zero terminator.
    if(szIconUrl[iSelectDataPackSize -1 ] != 0)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    
    // cstrlen + 1 equals the stored length only when the first zero is the last byte read.
    // Example: length 4 with bytes a, b, c, 0 gives 3 + 1 = 4 and passes. Bytes a, 0, c, 0 give 1
    // + 1 = 2, which returns TDR_ERR_STR_LEN_CONFLICT.
    iActualSelectUnionEntryPackSize = TdrTypeUtil.cstrlen(szIconUrl)+1;

    if (iSelectDataPackSize != iActualSelectUnionEntryPackSize)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    else
    {
        iRet = TdrError.ErrorType.TDR_NO_ERROR;
    }
    //结束处理变量szIconUrl



        return iRet;
}

public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

/// <summary>
/// load calls disableEndian before anything is read and expects no length slot. After the level
/// byte it hands readCString a limit of 256, so the input it reads is laid out differently from
/// what pack writes.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
{
        srcBuf.disableEndian();
	
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bVipLevel
		
		
        iRet = srcBuf.readUInt8(ref bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量bVipLevel
		
		
    int iActualArrayEntryLimit=256;
    

	
	//处理变量szIconUrl
    
     
    iRet = srcBuf.readCString(ref szIconUrl, iActualArrayEntryLimit);
	// A failure from readCString is returned as is; bVipLevel has already been overwritten by
	// then.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    
    //结束处理变量szIconUrl



        return iRet;
}

public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
{
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
}

/// <summary>
/// bVipLevel prints as two hex digits, so 5 shows as 0x05; szIconUrl is printed through
/// printString.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
        //变量bVipLevel
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipLevel]", "0x{0:x2}", bVipLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        //结束变量bVipLevel的处理
         
    //变量szIconUrl
     
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconUrl]", szIconUrl);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    
    //结束变量szIconUrl的处理

       
        return iRet;
}
/// <summary>
/// Validates only the array length and size; if those pass, the delegate's fixed
/// TDR_ERR_HAVE_NOT_SET_SIZEINFO is returned.
/// </summary>
public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
{
    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
}

public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
