/*
 * Declares a reward record of eight 32-bit integers followed by a counted list of up to 10 integer
 * items, and moves it to and from TDR buffers. pack and unpack write and read the scalars in
 * declaration order, then range-check iCount and transfer only that many items. load instead
 * disables endian conversion and always reads all 10 items with no count check, so it expects a
 * fixed-size layout. Each byte[] overload checks the buffer, wraps it and delegates to the buffer
 * overload. visualize prints each scalar, then the live items on one line.
 */
using System.Net.Sockets;
using tsf4g_tdr_csharp;

namespace PkgCS 
{
  public class weekreward : tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Serialized in declaration order, so any change to this order changes the wire layout for
    /// pack, unpack and load alike.
    /// </summary>
    public  int iHasreward ;
    public  int iRank ;
    public  int iHeart ;
    public  int iMoney ;
    public  int iExp ;
    public  int iDiamond ;
    public  int iFreerandomitem ;
    /// <summary>
    /// Number of leading entries of item that are live; pack, unpack and visualize require 0 to 10.
    /// </summary>
    public  int iCount ;
    /// <summary>
    /// Capacity 10, set by the constructor; pack, unpack and visualize touch only item[0] to
    /// item[iCount-1], while load always fills all 10.
    /// </summary>
    public  int[] item ;

	public weekreward() {
		item = new int[10];
}
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;

    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array; buffer and usedSize are
    /// replaced only when packing succeeds.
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
        // A cutVer of 0 or above CURRVERSION selects the current layout, so 0 and 7 both become 1.
        if (0 == cutVer || cutVer >  CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Each write stops the method at its first error; unpack and load read the fields back in
        // this same order.
        iRet = destBuf.writeInt32(iHasreward);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iRank);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iHeart);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iMoney);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iExp);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iDiamond);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iFreerandomitem);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(iCount);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }
/* conditions check for pack */

    if (0 > iCount)
    {
		// iCount is checked only after it and the seven scalars before it are written, so a
		// rejected count leaves 32 bytes in destBuf; a negative count returns
		// TDR_ERR_MINUS_REFER_VALUE.
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if (10 < iCount)
    {
		// A count above the capacity 10 is rejected here, before the loop below could index past
		// the end of item.
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
/* conditions check for pack */

       for ( int i = 0; i < iCount; i++ ) {
       		// Only the live entries are written: iCount 3 gives 8 + 3 = 11 ints, 44 bytes in all.
       		iRet = destBuf.writeInt32(item[i]);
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
        // usedSize is set even on failure, reporting how many bytes were consumed before the
        // error.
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
		iRet = srcBuf.readInt32(ref iHasreward);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iRank);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iHeart);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iMoney);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iExp);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iDiamond);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iFreerandomitem);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		// The count lands in iCount before its range check, so a rejected value stays in the
		// object along with the scalars read before it.
		iRet = srcBuf.readInt32(ref iCount);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }
/* conditions check for unpack */

    if (0 > iCount)
    {
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    // Same bounds as pack; checking before the loop means a count of 11 read from the buffer
    // returns an error instead of overrunning item.
    if (10 < iCount)
    {
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
/* conditions check for unpack */

        for ( int i = 0; i < iCount; i++ ) {
        	// Entries at or beyond iCount are not read and keep whatever values they held before
        	// this call.
        	iRet = srcBuf.readInt32(ref item[i]);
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
        // Endian conversion is turned off for the whole read, unlike unpack.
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

		iRet = srcBuf.readInt32(ref iHasreward);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iRank);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iHeart);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iMoney);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iExp);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iDiamond);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iFreerandomitem);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }


		iRet = srcBuf.readInt32(ref iCount);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

        // No range check on iCount here: all 10 entries are always read, so load needs 8 + 10 = 18
        // ints, 72 bytes, even when iCount is 2.
        for ( int i = 0; i < 10; i++ ) {
        	iRet = srcBuf.readInt32(ref item[i]);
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
       	// Scalars print in declaration order, each as a decimal under its bracketed name, stopping
       	// at the first error.
       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iHasreward]", "{0:d}",  iHasreward);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iRank]", "{0:d}",  iRank);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iHeart]", "{0:d}",  iHeart);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iMoney]", "{0:d}",  iMoney);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iExp]", "{0:d}",  iExp);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iDiamond]", "{0:d}",  iDiamond);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iFreerandomitem]", "{0:d}",  iFreerandomitem);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator ,  "[iCount]", "{0:d}",  iCount);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

    // Same range check as pack, guarding the item loop; the scalar lines already printed stay in
    // destBuf when it fails.
    if (0 > iCount)
    {
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if (10 < iCount)
    {
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
		// printArray receives the count, then each live entry follows as a space-prefixed decimal
		// and a closing separator: iCount 2 with items 5 and 7 appends " 5 7" and then the
		// separator.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,  "[item]", iCount);
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }

       	for ( int i=0;i< iCount; i++) {
       		iRet = destBuf.sprintf( " {0:d}", item[i]);	       
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }
        }

		iRet = destBuf.sprintf( "{0}", separator);	        
        if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
            return iRet;
        }
		return iRet;
	} 

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks length and size only, then delegates to the overload below, which always returns
        // the same error.
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo or reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
  
  
}
