/*
 * Serializes a small hero record of four unsigned fields, wID, wLevel, bStar and wStrengLevel, to
 * and from TDR buffers with no padding between them. pack, unpack and load all use the same field
 * order. The byte-array overloads check the array, wrap it in a read or write buffer and delegate
 * to the buffer overloads. An error from any step ends the call at once. Argument problems are
 * reported as TDR_ERR_INVALID_PARAMETER, and versions below BASEVERSION as
 * TDR_ERR_LOWER_THAN_MIN_VERSION.
 */
namespace PkgCS {
	using System.Security;
	using tsf4g_tdr_csharp; 
public class PVPMapHeroData : tsf4g_csharp_interface
{
	#region constants
		public static readonly uint BASEVERSION =	1;
		public static readonly uint CURRVERSION =	1;
		#endregion 

	// 数据对象对应的成员变量 .
	public ushort wID;
	public ushort wLevel;
	public byte bStar;
	public ushort wStrengLevel;

	#region construct 

	public PVPMapHeroData()
	{
		return;
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	#endregion  

	#region pack 

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size above the array length, returns
		// TDR_ERR_INVALID_PARAMETER before any buffer is created.
		if (!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType err = pack(ref destBuf, cutVer);
		if (err == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// These are written back only on success, so a failed pack leaves buffer and usedSize
			// as the caller passed them.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return err;
	}


	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer 0, or any value above CURRVERSION, becomes CURRVERSION; for instance, 3 becomes
		// 1.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;
		}


		// Fields go out in declaration order: wID and wLevel take 2 bytes each, bStar 1 byte and
		// wStrengLevel 2 bytes. For example, wID 1001, wLevel 30, bStar 5 and wStrengLevel 2 pack
		// to 7 bytes.
		ret = destBuf.writeUInt16(wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt16(wLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(bStar);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt16(wStrengLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	} 

	#endregion

	#region unpack 

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType err = unpack(ref srcBuf, cutVer);

		// usedSize is set whether or not the read succeeded, telling the caller how many bytes
		// were consumed.
		usedSize = srcBuf.getUsedSize();
		return err;
	}


	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;
		}


		 // Each field is read straight into this object. A failure partway leaves earlier fields
		 // updated and later ones unchanged.
		 ret = srcBuf.readUInt16(ref wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt16(ref wLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt8(ref bStar);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt16(ref wStrengLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	} 

	#endregion

	#region load 

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return ret;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Byte-order handling is switched off on the caller's buffer, then the same 7-byte field
		// sequence as unpack is read.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;
		}


		 ret = srcBuf.readUInt16(ref wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt16(ref wLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt8(ref bStar);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = srcBuf.readUInt16(ref wStrengLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	} 

	#endregion

	#region visualize 

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf =  new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 // bStar prints as two hex digits, so a value of 5 shows as 0x05; the other fields print
		 // in decimal.
		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]", "0x{0:x2}", bStar);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStrengLevel]", "{0:d}", wStrengLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		return ret;
	}

	#endregion

	#region getSizeInfo 

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (!(buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Size info is not supported for this record. The byte-array overload returns this code
		// only after its length check passes.
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}

	#endregion
	} 

} 
