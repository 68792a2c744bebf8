/*
 * Converts a request made of a one-byte table type followed by a two-byte sequence number to and
 * from TDR buffers, and renders it as text. The byte-array overloads of pack, unpack and load
 * check the array, wrap it in a TDR buffer and call the buffer overloads. Those overloads adjust
 * cutVer, check it against BASEVERSION and then move the two fields in a fixed order. That order,
 * bTableType then wSeq, is the wire layout and totals three bytes. The write path and both read
 * paths must list the fields in the same order, or the values will be swapped when read back.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSMailFightDetailReq : tsf4g_csharp_interface
{

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Both versions are 1, so any cutVer, including 0 or a number above 1, is handled as version
    /// 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// This field is written with writeUInt8 at offset 0, takes one byte, and is printed in hex.
    /// </summary>
    public byte bTableType ;
    /// <summary>
    /// This field follows bTableType, so it starts at offset 1 and takes two bytes.
    /// </summary>
    public ushort wSeq ;

    public CSMailFightDetailReq()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // The array must be non-null and non-empty, and size may not exceed its length; for
        // example, a 3-byte array with size 4 is refused before any writing.
        if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet=(TdrError.ErrorType)pack( ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // If writing wSeq fails, the byte for bTableType may already be in the buffer, but
            // neither buffer nor usedSize is updated in that case.
            buffer = (byte[])destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        //Step 2: 如果cutVer为0，以当前版本进行打包。 如果cutver大于当前版本，也以当前版本进行打包.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        //Step 3: 检查版本兼容性，如果被打包的数据版本小于最小版本，则报错返回
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICT_FOR_SELECTOR;
        }

        //Step 4: 版本兼容性检查通过后，将信息按照metalib定义打包到缓冲区destBuf中
        iRet=(TdrError.ErrorType)destBuf.writeUInt8(bTableType) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // This write runs only if bTableType was written without error; the method returns the
        // first non-success code it gets.
        iRet=(TdrError.ErrorType)destBuf.writeUInt16(wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        //Step 6: 返回错误码。
        return iRet;
    }
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet=unpack( ref srcBuf, cutVer);
        // usedSize is set even when unpack fails, so the caller can see how much was consumed
        // before reading stopped.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        //Step 2: 如果cutVer为0，以当前版本进行解包。 如果cutver大于当前版本，也以当前版本进行解包.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        //Step 3: 检查版本兼容性，如果被解包的数据版本小于最小版本，则报错返回
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICT_FOR_SELECTOR;
        }

        //Step 4: 版本兼容性检查通过后，将信息从缓冲区srcBuf按照metalib定义进行解包
        iRet=(TdrError.ErrorType)srcBuf.readUInt8(ref bTableType) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // If this read fails, for example because only one byte was left, bTableType keeps the
        // value just read, wSeq keeps its previous value, and the read error is returned.
        iRet=(TdrError.ErrorType)srcBuf.readUInt16(ref wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //Step 6: 返回错误码。
        return iRet;
    }
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet= load( ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load is unpack with disableEndian called on the read buffer first; the field order and
        // error handling are the same.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        //Step 2: 如果cutVer为0，以当前版本进行解包。 如果cutver大于当前版本，也以当前版本进行解包.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        //Step 3: 检查版本兼容性，如果被解包的数据版本小于最小版本，则报错返回
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICT_FOR_SELECTOR;
        }

        //Step 4: 版本兼容性检查通过后，将信息从缓冲区srcBuf按照metalib定义进行解包
        iRet=(TdrError.ErrorType)srcBuf.readUInt8(ref bTableType) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=(TdrError.ErrorType)srcBuf.readUInt16(ref wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //Step 6: 返回错误码。
        return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // bTableType is printed as two hex digits, so 10 appears as 0x0a, while wSeq below is
        // printed in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTableType]", "0x{0:x2}", bTableType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSeq]", "{0:d}", wSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet=getSizeInfo( srcBuf, ref sizeInfo);

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_USER;
    }

}
}
