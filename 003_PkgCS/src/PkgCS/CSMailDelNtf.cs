/*
 * Converts a message holding one unsigned 32-bit sequence number to and from TDR binary buffers,
 * and renders it as text. Each public method that takes a raw byte array first checks the array
 * and the size. It then wraps the array in a TdrWriteBuf or TdrReadBuf and calls the overload that
 * takes that buffer. That overload adjusts cutVer, checks it against BASEVERSION, and then writes
 * or reads dwSeq. The wire form is the four bytes of dwSeq and nothing else, so pack and both read
 * paths must change together if a field is added.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSMailDelNtf : tsf4g_csharp_interface
{

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every call ends up working at version 1: a cutVer
    /// of 0 or 7 is replaced by 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// This is the only field of the message. It is written and read with the 32-bit routines, so
    /// it takes exactly four bytes on the wire.
    /// </summary>
    public uint dwSeq ;

    public CSMailDelNtf()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A size larger than the array is refused; for example, a 4-byte array with size 8 returns
        // TDR_ERR_INVALID_PARAMETER. A size smaller than the array passes this check and is handed
        // to the write buffer.
        if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet=(TdrError.ErrorType)pack( ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are updated only when packing succeeds; after a failed write,
            // the caller's usedSize keeps its previous value.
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
        iRet=(TdrError.ErrorType)destBuf.writeUInt32(dwSeq) ;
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
        // Unlike pack, usedSize is assigned whether or not unpack succeeded, so after a failure it
        // reports the read buffer's used size at the point where reading stopped.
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
        iRet=(TdrError.ErrorType)srcBuf.readUInt32(ref dwSeq) ;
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
        // load differs from unpack only in this disableEndian call on the read buffer before
        // reading; dwSeq is read the same way.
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
        iRet=(TdrError.ErrorType)srcBuf.readUInt32(ref dwSeq) ;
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
        // dwSeq is printed in decimal under the label [dwSeq], so a value of 42 appears as 42.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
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
