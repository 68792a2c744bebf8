/*
 * Serializes a row of five unsigned fields in a fixed 12-byte layout: dwLV as 4 bytes, then wFix,
 * wFixSpeed, wWearUseScale and wWearTimeScale as 2 bytes each. pack, unpack and load all walk the
 * fields in that order and return at the first failing step; load first disables endian handling
 * on the reader. visualize prints the same five fields as labelled decimal lines. Byte-array
 * overloads check the array, wrap it and delegate, and getSizeInfo reports that no size is
 * recorded.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class WearFixCfg : tsf4g_csharp_interface
{
	/// <summary>
	/// Declaration order matches the byte order used by pack, unpack, load and visualize, so
	/// changing one means changing all four.
	/// </summary>
	public uint dwLV;
	public ushort wFix;
	public ushort wFixSpeed;
	public ushort wWearUseScale;
	public ushort wWearTimeScale;

	public WearFixCfg()
	{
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
		// A null or empty array, or a size beyond its length, fails before any buffer is built,
		// leaving buffer and usedSize untouched.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

		TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

		if( TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Copied back only on success, so a failed pack leaves the caller's reference and
			// usedSize as they were.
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

		// cutVer 0, or anything above CURRVERSION, becomes CURRVERSION; with both constants at 1,
		// an input of 0 or 3 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Offsets, counted from where this row starts: dwLV at 0 to 3, wFix at 4 to 5, wFixSpeed
		// at 6 to 7, wWearUseScale at 8 to 9 and wWearTimeScale at 10 to 11.
		iRet = destBuf.writeUInt32( dwLV);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16( wFix);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16( wFixSpeed);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16( wWearUseScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16( wWearTimeScale);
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

		// Set even when unpack failed, so the caller learns the reader's used size either way.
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

		// Fields are read one by one, so a read that fails midway leaves the fields already read
		// updated and the later ones untouched.
		iRet = srcBuf.readUInt32( ref dwLV);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wFix);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wFixSpeed);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wWearUseScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wWearTimeScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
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
		// Runs before the version check and every read, so all five fields are read under it.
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

		// Same order and sizes as unpack, so each table record takes 12 bytes.
		iRet = srcBuf.readUInt32( ref dwLV);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wFix);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wFixSpeed);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wWearUseScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16( ref wWearTimeScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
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

		// buffer is assigned even if a print failed.
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(
		ref TdrVisualBuf destBuf,
        int indent,
		char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each line is a bracketed label followed by the value in decimal via {0:d}, and a failed
		// print stops the remaining lines.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwLV]", "{0:d}",dwLV);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wFix]", "{0:d}",wFix);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wFixSpeed]", "{0:d}",wFixSpeed);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wWearUseScale]", "{0:d}",wWearUseScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wWearTimeScale]", "{0:d}",wWearTimeScale);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		return iRet;
	}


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

		// Delegates to an overload that always returns the not-set error, so sizeInfo is never
		// written.
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}


	unsafe public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// Both are 1, and every entry point clamps cutVer into this range before reading or writing.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
};
}
