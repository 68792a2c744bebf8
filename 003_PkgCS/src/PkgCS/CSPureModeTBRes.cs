/*
 * Holds the outcome of a treasure-box operation, meaning a result code, an area and box ID, and up
 * to six award items. It converts this data to and from TDR byte buffers and to text. The
 * byte-array overloads validate the array, wrap it, and delegate to the TdrWriteBuf/TdrReadBuf
 * overloads. Those write or read the four scalar fields in fixed order, then pass the same buffer
 * to each PureTBAwardItem in turn. bAwardItemCount decides how many items pack, unpack and
 * visualize handle, while load always walks all six slots, which the constructor preallocates.
 */
namespace PkgCS
{
public class CSPureModeTBRes : tsf4g_csharp_interface
{
///
///result of player operate pure mode treasure box resulte 
///
public int iResult;
public ushort wAreaID;
public ushort wTreasureBoxID;
///
///Max: 6
///
public byte bAwardItemCount;
///
///award item list(等级0的素材ID--等级4 的核心ID)
///
public PureTBAwardItem[] astAwardItem;
 

/// <summary>
/// Both versions are 1, so every cutVer reaching the codecs becomes 1 after clamping.
/// </summary>
public  static readonly uint BASEVERSION = ((uint)1U);

public  static readonly uint CURRVERSION = ((uint)1U);

public  CSPureModeTBRes() 
{
	// Six non-null slots are created up front because unpack and load call into astAwardItem[i]
	// directly instead of allocating items; they rely on the array holding six entries.
	astAwardItem = new PureTBAwardItem[6];
	for (int i = 0; i < 6; ++i)
	{
		astAwardItem[i] = new PureTBAwardItem();
	}
}

public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
	// buffer and usedSize update only when every scalar and every counted item was written.
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
	{
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so both 0 and 4 become 1.
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		// In this message a version below the base reports TDR_ERR_SRC_LESS_THEN_MIN, where the
		// two key notifications report TDR_ERR_VERSION_NOT_MATCH.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	// The fields go on the wire in this order: 4-byte iResult, 2-byte wAreaID, 2-byte
	// wTreasureBoxID and 1-byte count. This makes a 9-byte header, and with a count of 2, two item
	// encodings follow it.
	nRet = destBuf.writeInt32( iResult);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = destBuf.writeUInt16( wAreaID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = destBuf.writeUInt16( wTreasureBoxID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = destBuf.writeUInt8( bAwardItemCount);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	// The count byte is already in destBuf when this check runs. A count of 7 therefore leaves a
	// partly written buffer plus an error, and the byte-array wrapper then keeps the caller's
	// usedSize.
	if (6 < bAwardItemCount)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Only the first bAwardItemCount slots are encoded; a count of 0 writes the 9-byte header
	// alone.
	for (int i = 0; i < bAwardItemCount; ++i)
	{
		nRet = astAwardItem[i].pack(ref destBuf, cutVer);
		if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return nRet;
		}
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	nRet = srcBuf.readInt32(ref iResult);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt16(ref wAreaID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt16(ref wTreasureBoxID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt8(ref bAwardItemCount);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	// Checked before the loop so that a received count above 6 cannot index past the six-slot
	// array.
	if (6 < bAwardItemCount)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Slots at or past the count are not read and keep whatever they held from the constructor or
	// an earlier call.
	for (int i = 0; i < bAwardItemCount; ++i)
	{
		nRet = astAwardItem[i].unpack(ref srcBuf, cutVer);
		if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return nRet;
		}
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	// Switches off srcBuf's endian setting before any field is read; unpack does not do this.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	nRet = srcBuf.readInt32(ref iResult);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt16(ref wAreaID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt16(ref wTreasureBoxID);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = srcBuf.readUInt8(ref bAwardItemCount);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	// Unlike unpack, load reads all six slots whatever bAwardItemCount holds and does not compare
	// the count with 6, so a count of 2 still consumes six item encodings.
	for (int i = 0; i < 6; ++i)
	{
		nRet = astAwardItem[i].load(ref srcBuf,cutVer);
		if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return nRet;
		}
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator) 
{
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf() ;
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// Scalars print in declaration order, with iResult and the two IDs in decimal.
	nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", string.Format("{0:d}", iResult));
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAreaID]", string.Format("{0:d}", wAreaID));
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTreasureBoxID]", string.Format("{0:d}", wTreasureBoxID));
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	// The count prints as two hex digits, e.g. 6 becomes 0x06.
	nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardItemCount]", string.Format("0x{0:x2}", bAwardItemCount));
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	// Returns this error only after the four scalar lines are already in destBuf.
	if (6 < bAwardItemCount)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for (int i = 0; i < bAwardItemCount; ++i)
	{
		// A null slot is skipped entirely, so neither an index header nor item fields appear for
		// it.
		if (null == astAwardItem[i])
		{
			continue;
		}
			// Prints the [astAwardItem] header tagged with index i before the item's own fields.
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItem]", i, true);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
		// A negative indent is passed through unchanged; otherwise each item nests one level
		// deeper, so indent 2 gives its items indent 3.
		if (0 > indent)
		{
			nRet = astAwardItem[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			nRet = astAwardItem[i].visualize(ref destBuf, indent+1, separator);
		}
		if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return nRet;
		}
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 

{
	// Rejects a null or empty array or an oversized size before wrapping the bytes for the size
	// query.
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(destBuf, ref sizeInfo);
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 

{
	// Always returns TDR_ERR_VERSION_COMPATIBLE_VIOLATION and leaves sizeInfo unassigned, so this
	// message never reports a size.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_COMPATIBLE_VIOLATION;
}
}
}
