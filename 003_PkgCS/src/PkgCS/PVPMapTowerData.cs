/*
 * Serializes a record of four unsigned 16-bit values (wID, wInnerLevel, wPosx, wPosy) to and from
 * TDR buffers and prints it as labelled text. The layout has a single version, so every call reads
 * or writes the same four fields in the same order, whatever cutVer is passed. Byte-array
 * overloads validate the array and wrap it in a read or write buffer, then hand off to the buffer
 * overloads that do the work. Its error codes differ from the card record above: a bad array gives
 * TDR_ERR_INVALID_PARAMETER and a too-small cutVer gives TDR_ERR_LOWER_THAN_MIN_VERSION.
 */
namespace PkgCS {
	using System.Security;
	using tsf4g_tdr_csharp; 

public class PVPMapTowerData : tsf4g_csharp_interface
{
	#region constants
		public static readonly uint BASEVERSION =	1;
		/// <summary>
		/// Both constants are 1, so cutVer always resolves to 1 and no field is version-guarded.
		/// </summary>
		public static readonly uint CURRVERSION =	1;
		#endregion 

	// 数据对象对应的成员变量 .
	public ushort wID;
	/// <summary>
	/// Declaration order matches the wire order that pack, unpack and load use.
	/// </summary>
	public ushort wInnerLevel;
	public ushort wPosx;
	public ushort wPosy;

	#region construct 

	/// <summary>
	/// Leaves all four fields at their default of 0.
	/// </summary>
	public PVPMapTowerData()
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
		// Accepts only a non-null, non-empty array with size no larger than its length; any
		// failure returns the generic invalid-parameter code.
		if (!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType err = pack(ref destBuf, cutVer);
		if (err == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only a successful pack updates the caller's buffer reference and usedSize.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return err;
	}


	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer 0, or anything above 1, becomes 1; since cutVer is unsigned, every input ends up
		// as 1 here.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;
		}


		// Four 16-bit writes in fixed order; the first failing write ends the method with that
		// error.
		ret = destBuf.writeUInt16(wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = destBuf.writeUInt16(wInnerLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = destBuf.writeUInt16(wPosx);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = destBuf.writeUInt16(wPosy);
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

		// usedSize is assigned even when unpack returned an error.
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


		 // Reads mirror pack exactly; a short buffer stops at the first failing read, leaving
		 // later fields holding their earlier values.
		 ret = srcBuf.readUInt16(ref wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		 ret = srcBuf.readUInt16(ref wInnerLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		 ret = srcBuf.readUInt16(ref wPosx);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		 ret = srcBuf.readUInt16(ref wPosy);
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
		// The only difference from unpack is this call on the read buffer before reading.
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


		 ret = srcBuf.readUInt16(ref wInnerLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		 ret = srcBuf.readUInt16(ref wPosx);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		 ret = srcBuf.readUInt16(ref wPosy);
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

		 // All four values print in decimal, e.g. a wPosx of 300 as 300; printing stops at the
		 // first error.
		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInnerLevel]", "{0:d}", wInnerLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPosx]", "{0:d}", wPosx);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		 ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPosy]", "{0:d}", wPosy);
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
		// Checks only emptiness and size before building the read buffer.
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
		// Always returns not-supported and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}

	#endregion
	} 

} 
