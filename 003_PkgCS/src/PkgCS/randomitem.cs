/*
 * Declares a record holding a fixed pair of inneritem values and moves it to and from TDR buffers.
 * The constructor fills both slots, and pack, unpack and load each normalize cutVer, then hand the
 * same buffer to element 0 and then element 1, stopping at the first error. Each byte[] overload
 * checks the buffer, wraps it in a TdrReadBuf or TdrWriteBuf and delegates to the buffer overload.
 * visualize prints an indexed header before each element's own output.
 */
using System.Net.Sockets;
using tsf4g_tdr_csharp;

namespace PkgCS 
{
  public class randomitem : tsf4g_csharp_interface
  {
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both at
    /// 1, every normalized cutVer is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Sized to two by the constructor; the loops below always walk indices 0 and 1 and assume both
    /// exist.
    /// </summary>
    public  inneritem[] astInneritem ;

	/// <summary>
	/// Filling both slots up front lets pack, unpack and load call into each element without
	/// testing for null.
	/// </summary>
	public randomitem() {
		astInneritem = new inneritem[2];
		for ( int i=0;i< 2; i++) {
			astInneritem[i] = new inneritem();
		}
}
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;

    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array, then packs into the first
    /// size bytes; buffer and usedSize are replaced only on success, so after a failure usedSize
    /// keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION selects the current layout: 0 and 5 both become 1.
        if (0 == cutVer || cutVer >  CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Elements are written in index order and share destBuf, so if element 1 fails, element
        // 0's bytes are already in it.
        for ( int i=0;i< 2; i++) {
        	iRet = astInneritem[i].pack(ref destBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
        }

        return iRet;
        
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpack fails, showing how far reading got before the error.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || cutVer > CURRVERSION)
    	{
        	cutVer = CURRVERSION;
    	}
    	if (cutVer < BASEVERSION)
    	{
        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	}
        for ( int i = 0; i < 2; i++ ) {
        	iRet = astInneritem[i].unpack(ref srcBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
        }

        return iRet;
        
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Unlike unpack, load turns off endian conversion on the buffer before any element reads
        // from it.
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION ;
        }
        if (cutVer < BASEVERSION )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        for ( int i = 0; i < 2; i++ ) {
        	iRet = astInneritem[i].load(ref srcBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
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
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        for ( int i = 0; i < 2; i++ ) {
        	// A null slot is skipped with no header, so its index simply does not appear in the
        	// output.
        	if (null == astInneritem[i]) {
        		continue;
        	}
       		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInneritem]", i, true);
       
        	 if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        	 {
            return iRet;
        	 }
			// A negative indent is passed down unchanged instead of being nested one level deeper.
			if (indent < 0) {
       			 iRet = astInneritem[i].visualize(ref destBuf, indent, separator);
			} else {
        		 iRet = astInneritem[i].visualize(ref destBuf, indent + 1, separator);
			}

			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		}
				return iRet;
	} 

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so the byte[]
    /// overload above yields the same code once its buffer check passes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
  
  
}
