/*
 * Converts a resource-region record to and from byte buffers in two layouts. pack and unpack use a
 * compact form: only the counted array entries go out, and the string carries a 32-bit byte-length
 * prefix. load instead reads a fixed-width layout holding every array slot and all 32 string
 * bytes. visualize renders the fields as text, and getSizeInfo only reports that no size info is
 * set. The byte-array overloads check the buffer, wrap it, call the matching buffer overload, and
 * report the bytes used. Each step returns the first error code at once, so fields already read by
 * unpack or load stay overwritten.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResResourceRegion : tsf4g_csharp_interface
{
	public uint dwID;
	/// <summary>
	/// Count of valid entries in astResInfo; pack, unpack and visualize reject values above 3.
	/// </summary>
	public byte bResNum;
	public ResConsume[] astResInfo;
	/// <summary>
	/// Count of valid entries in PositionID; pack, unpack and visualize reject values above 7.
	/// </summary>
	public byte bPositionNum;
	public ushort[] PositionID;
	public byte bPlayerLevel;
	public byte bMainCityLevel;
	/// <summary>
	/// NUL-terminated bytes in a 32-byte field; pack accepts at most 31 characters so the
	/// terminator fits.
	/// </summary>
	public byte[] szBarrieBedID;

	/// <summary>
	/// Allocates every array at its maximum size so unpack and load can fill slots by index; load
	/// needs all three ResConsume instances to exist because it loads each one.
	/// </summary>
	public ResResourceRegion()
	{
		astResInfo = new ResConsume[3];
		for(int i1=0;i1<3;++i1)
		{
		astResInfo[i1] = new ResConsume();

		}
		PositionID = new ushort[7];
		szBarrieBedID = new byte[32];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(
		ref byte[] buffer,
        int size, 
        ref int usedSize,
        uint cutVer)
	{
		// Fails when the buffer is null or empty, or when size claims more bytes than the array
		// holds.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

		TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

		if( TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer and usedSize change only on success; on failure the caller's values are left
			// as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	unsafe public TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf,
		uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, inputs
		// 0, 1 and 5 all end up as 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt32( dwID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8( bResNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// The count byte is already in destBuf when this check fails.
		if (3 < bResNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		for (int idx=0;idx<bResNum;idx++)
		{
			iRet = astResInfo[idx].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.writeUInt8( bPositionNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		if (7 < bPositionNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		for (int idx=0;idx<bPositionNum;idx++)
		{
			iRet = destBuf.writeUInt16( PositionID[idx]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.writeUInt8( bPlayerLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8( bMainCityLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// Reserves a 4-byte length slot at pos, which is filled once the string's byte count is
		// known.
		int pos = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof( uint)); 
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		int datSize = destBuf.getUsedSize();
		
		// For example, "ABC" followed by zeros gives realSize 3; four bytes are written (three
		// characters plus the terminator), so len becomes 4.
		int realSize = TdrTypeUtil.cstrlen(szBarrieBedID);
		// A length of 32 or more leaves no room in the 32-byte field for the terminator.
		if (32 <= realSize)
		{		
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szBarrieBedID, realSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int len = destBuf.getUsedSize() - datSize;

		// Writes the length into the slot reserved at pos, after the string bytes.
		iRet = destBuf.writeUInt32( (uint)len, pos);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(
		ref byte[] buffer,
        int size, 
        ref int usedSize,
        uint cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

		// Unlike pack, usedSize is set even when unpacking fails, showing how far reading got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
		
	}

	unsafe public TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,
		uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32( ref dwID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bResNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		if (3 < bResNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		for (int idx=0;idx<bResNum;idx++)
		{
			iRet = astResInfo[idx].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;	
			}
		}
		
		iRet = srcBuf.readUInt8( ref bPositionNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		if (7 < bPositionNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		for (int idx=0;idx<bPositionNum;idx++)
		{
			iRet = srcBuf.readUInt16( ref PositionID[idx]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;	
			}
		}
		
		iRet = srcBuf.readUInt8( ref bPlayerLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bMainCityLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		uint datSize = 0;
		iRet = srcBuf.readUInt32( ref datSize);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// The length prefix must fit in the bytes left, must not exceed the 32-byte field, and
		// must be at least 1 so it can cover the terminator.
		if( datSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}


		if( datSize > ( uint)szBarrieBedID.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if( datSize < ( uint)1 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szBarrieBedID, (int)datSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last byte counted must be the terminator.
		if (0 != szBarrieBedID[datSize-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}


		// Also rejects an earlier NUL: datSize 4 with bytes "AB\0\0" gives cstrlen 2 plus 1, which
		// is 3, not 4.
		int getSize = TdrTypeUtil.cstrlen(szBarrieBedID) + 1;
		if (datSize != getSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		return iRet;
	}

	public TdrError.ErrorType load(
		ref byte[] buffer,
        int size, 
        ref int usedSize,
        uint cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	unsafe public TdrError.ErrorType load(
		ref TdrReadBuf srcBuf,
		uint cutVer)
	{
		// Turns off the buffer's endian handling before any read in this fixed layout.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32( ref dwID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bResNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// The fixed layout stores all three entries whatever bResNum says, and the count is not
		// range-checked here.
		for (int idx=0;idx < 3;idx++)
		{
			iRet = astResInfo[idx].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		iRet = srcBuf.readUInt8( ref bPositionNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// All seven IDs are read regardless of bPositionNum.
		for (int idx=0;idx < 7;idx++)
		{
			iRet = srcBuf.readUInt16( ref PositionID[idx]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		iRet = srcBuf.readUInt8( ref bPlayerLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8( ref bMainCityLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// Reads the full 32-byte field with no length prefix and no terminator check.
		int datSize = 32;
		iRet = srcBuf.readCString(ref szBarrieBedID, datSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(
		ref string buffer,
        int indent,
		char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(
		ref TdrVisualBuf destBuf,
        int indent,
		char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwID]", "{0:d}",dwID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bResNum]", "0x{0:x2}",bResNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		if (3 < bResNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		for (int idx=0;idx<bResNum;idx++)
		{
			// Null entries are skipped, so their index and contents are not printed.
			if( null == astResInfo[idx] )
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astResInfo]", idx, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			// A negative indent is passed on unchanged; otherwise each nested entry is printed one
			// level deeper.
			if(0 > indent)
			{
				iRet = astResInfo[idx].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astResInfo[idx].visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bPositionNum]", "0x{0:x2}",bPositionNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		if (7 < bPositionNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		// Prints the array header, then each used ID on the same line with a leading space; the
		// separator at the end closes the line.
		iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[PositionID]", bPositionNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		for (int idx=0;idx<bPositionNum;idx++)
		{
			iRet = destBuf.sprintf(" {0:d}",PositionID[idx]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bPlayerLevel]", "0x{0:x2}",bPlayerLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bMainCityLevel]", "0x{0:x2}",bMainCityLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szBarrieBedID]", szBarrieBedID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		return iRet;
	}


 	/// <summary>
 	/// Checks the buffer and wraps it; when the checks pass, the result is always the not-set error
 	/// from the overload below.
 	/// </summary>
 	unsafe public TdrError.ErrorType getSizeInfo(
		byte[] buffer,
        int size, 
        ref uint sizeInfo)
	{
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	unsafe public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// Lowest and highest accepted cutVer; pack, unpack and load clamp and check cutVer against
	/// these before touching any field.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
};
}
