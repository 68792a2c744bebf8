/*
 * Carries a count and a fixed array of six CCopyData records, and moves them between this object
 * and TDR byte buffers. Each byte[] overload of pack, unpack and load checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf, and calls the buffer overload. That overload writes or reads
 * iNum first, then the records in order, and stops at the first nonzero error code. visualize
 * renders the same fields as indented text. The constructor must run first so that astCopyArr
 * holds six instances before any of these methods is called.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSKingOpenRes : tsf4g_csharp_interface 
{
    /// <summary>
    /// Fills all six slots so that pack, unpack, load and visualize can call into elements without
    /// allocating them; 6 is also the bound the count checks enforce.
    /// </summary>
    public CSKingOpenRes ()
    {
        astCopyArr=new CCopyData[(int)(6)];
        for (int i = 0; i < 6; i++)
        {
            astCopyArr[i] = new CCopyData();
        }
    }
    
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        return iRet;
    }
    
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// overwritten only when packing succeeds, so on failure the caller's values stay as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        // Clamps the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION.
        // Both constants are 1, so a cutVer of 0 or 7 ends as 1, and the check below cannot fire
        // while the constants are equal.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The count is written before it is validated, so a negative or oversized iNum has already
        // gone into destBuf when the error returns.
        iRet = destBuf.writeInt32(this.iNum);
        if (0 != iRet)
        {
            return iRet;
        }





                    // iNum must lie in 0..6 because it indexes astCopyArr; for example, iNum 7
                    // returns TDR_ERR_REFER_SURPASS_COUNT before element 6 is touched.
                    if (0 > this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    }
                    
                    if (6 < this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
            
    // Only the first iNum records are written; slots past the count are ignored.
    for (int i=0; i < this.iNum; ++i)
    {
        iRet = this.astCopyArr[i].pack(ref destBuf, cutVer);
        if (0 != iRet)
        {
            return iRet;
        }

    }



        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even on failure, so it reports how far reading got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The count read from the buffer overwrites iNum before it is validated, so a rejected
        // value stays in the object.
        iRet = srcBuf.readInt32(ref this.iNum);
        if (0 != iRet)
        {
            return iRet;
        }





                    if (0 > this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    }
                    
                    if (6 < this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
            
    for (int i=0; i < this.iNum; ++i)
    {
        // Records are unpacked into the existing instances, so astCopyArr must already hold
        // non-null objects up to iNum.
        iRet = this.astCopyArr[i].unpack(ref srcBuf, cutVer);
        if (0 != iRet)
        {
            return iRet;
        }

    }



        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // srcBuf is switched before the version check, so it stays altered even when load then
        // returns an error.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iNum);
        if (0 != iRet)
        {
            return iRet;
        }






    // load reads a fixed layout: it does not range-check iNum and always loads all six records,
    // whereas unpack reads only iNum of them.
    for (int i=0; i < 6; ++i)
    {
        iRet = this.astCopyArr[i].load(ref srcBuf, cutVer);
        if (0 != iRet)
        {
            return iRet;
        }

    }



        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", this.iNum);
        if (0 != iRet)
        {
            return iRet;
        }






                    if (0 > this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    }
                    
                    if (6 < this.iNum)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
            
    for (int i=0; i < this.iNum; ++i)
    {
        // Null slots are skipped without output, so an array with gaps still renders.
        if (null == this.astCopyArr[i])
        {
            continue;
        }



        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCopyArr]", i, true);
        if (0 != iRet)
        {
            return iRet;
        }
        
        // A negative indent is passed to nested records unchanged; otherwise each level adds one,
        // so indent 2 prints the records at 3.
        if (0 > indent)
        {
            iRet = this.astCopyArr[i].visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.astCopyArr[i].visualize(ref destBuf, indent + 1, separator);
        }
        if (0 != iRet)
        {
            return iRet;
        }

    }



        return iRet;
    }

    /// <summary>
    /// Once the length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the
    /// overload below returns that code unconditionally.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Number of valid entries in astCopyArr; pack, unpack and visualize require 0 to 6.
    /// </summary>
    public int iNum;
    public PkgCS.CCopyData[] astCopyArr;

}
}
