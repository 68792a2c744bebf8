/*
 * Converts a response to and from TDR buffers and renders it as indented text; the response pairs
 * a two-byte sequence number with two nested FIGHT_DETAIL records. As in the other messages, the
 * byte-array overloads check and wrap the array, and the buffer overloads adjust cutVer and check
 * it against BASEVERSION. Those overloads then handle wSeq and pass the same buffer and the
 * adjusted cutVer to stAttDetail and then to stDefDetail. The nested records therefore continue
 * the byte stream where wSeq ends. The wire layout is wSeq, then the bytes of stAttDetail, then
 * those of stDefDetail, and the read paths must follow that order.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSMailFightDetailRes : tsf4g_csharp_interface
{
    /// <summary>
    /// Both nested records are created here because every pack, unpack, load and visualize call
    /// uses them directly; if either is later set to null, those calls throw
    /// NullReferenceException.
    /// </summary>
    public CSMailFightDetailRes()
    {
        stAttDetail = new FIGHT_DETAIL();
        stDefDetail = new FIGHT_DETAIL();
    }

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// CURRVERSION is 24 and BASEVERSION is 1. So a cutVer of 0 or 30 becomes 24, while a cutVer of
    /// 10 stays 10 and is passed on to both FIGHT_DETAIL records.
    /// </summary>
    public static readonly uint CURRVERSION = 24;
    /// <summary>
    /// This field comes first on the wire and takes two bytes ahead of either nested record.
    /// </summary>
    public ushort wSeq ;
    /// <summary>
    /// The nested record whose data is packed, read and printed immediately after wSeq.
    /// </summary>
    public FIGHT_DETAIL stAttDetail ;
    /// <summary>
    /// The nested record whose data follows stAttDetail; it is handled only if stAttDetail
    /// succeeded.
    /// </summary>
    public FIGHT_DETAIL stDefDetail ;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet=(TdrError.ErrorType)pack( ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize change only on success; after a failure inside a nested record,
            // the caller sees neither the partial output nor its length.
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
        iRet=(TdrError.ErrorType)destBuf.writeUInt16(wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested record receives the adjusted cutVer, not the caller's value, so a cutVer of 0
        // reaches it as 24; it writes into the same destBuf, after wSeq.
        iRet=(TdrError.ErrorType)stAttDetail.pack( ref destBuf, cutVer) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // This runs only if stAttDetail packed without error, and its bytes follow those of
        // stAttDetail.
        iRet=(TdrError.ErrorType)stDefDetail.pack( ref destBuf, cutVer) ;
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
        // usedSize is assigned even on failure, so it shows how far into the buffer reading
        // reached before the error.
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
        iRet=(TdrError.ErrorType)srcBuf.readUInt16(ref wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested record reads from the shared srcBuf, so its bytes are consumed in pack order
        // and stDefDetail starts right where stAttDetail ends.
        iRet=(TdrError.ErrorType)stAttDetail.unpack( ref srcBuf, cutVer) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=(TdrError.ErrorType)stDefDetail.unpack( ref srcBuf, cutVer) ;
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
        // Besides calling disableEndian, the load path reads the nested records with load, not
        // unpack, so the whole response is read through load.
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
        iRet=(TdrError.ErrorType)srcBuf.readUInt16(ref wSeq) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=(TdrError.ErrorType)stAttDetail.load( ref srcBuf, cutVer) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet=(TdrError.ErrorType)stDefDetail.load( ref srcBuf, cutVer) ;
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
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSeq]", "{0:d}", wSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // For a nested record, printVariable is called with a label and true instead of a format
        // and value, and the record's own fields are printed after this line.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttDetail]",true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        //解析并刷新缓冲区
		if (0 > indent)
		{
                // A negative indent is passed to the nested record unchanged, while a non-negative
                // one is increased by one; for example, indent 0 prints the stAttDetail fields at
                // indent 1, and indent -1 leaves them at -1.
                iRet=(TdrError.ErrorType)stAttDetail.visualize( ref destBuf, indent,separator) ;
		}
		else
		{
		        iRet=(TdrError.ErrorType)stAttDetail.visualize( ref destBuf, indent+1,separator) ;
		}

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefDetail]",true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        //解析并刷新缓冲区
		if (0 > indent)
		{
                // stDefDetail follows the same indent rule and is printed only after stAttDetail
                // was printed without error.
                iRet=(TdrError.ErrorType)stDefDetail.visualize( ref destBuf, indent,separator) ;
		}
		else
		{
		        iRet=(TdrError.ErrorType)stDefDetail.visualize( ref destBuf, indent+1,separator) ;
		}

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
