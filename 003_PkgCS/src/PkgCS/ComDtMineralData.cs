/*
 * Serializes a record of two 32-bit unsigned values and one byte to and from TDR buffers, in the
 * order dwLastHarvestTime, dwOutputPlusExpireTime, bOutputPlusRate, and prints it as text.
 * Byte-array entry points validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate
 * to the buffer overloads; those clamp cutVer, walk the fields, and return at the first error. Its
 * error codes differ from the other records here: a bad array gives TDR_ERR_INVALID_PARAMETER, a
 * version below BASEVERSION gives TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE, and size info gives
 * TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR, so callers that match on codes must expect these.
 */
#region Designer generated code

namespace PkgCS {
public class ComDtMineralData : tsf4g_csharp_interface
{
	/// <summary>
	/// These public fields are serialized in declaration order by pack, unpack and load.
	/// </summary>
	public	uint	dwLastHarvestTime;
	public	uint    dwOutputPlusExpireTime;
	public	byte    bOutputPlusRate;
	public	static readonly uint	BASEVERSION = 1;
	public	static readonly uint	CURRVERSION = 1;
	public ComDtMineralData()
	{
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects null, an empty array, or a size beyond the array length; buffer and usedSize
		// change only after a successful pack.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// Example: cutVer 0 and cutVer 2 both become 1, and since BASEVERSION is also 1 that value
		// passes the next check.
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		// Each write is checked and returned immediately, so an error on the second field leaves
		// the first already written.
		error = destBuf.writeUInt32(dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = destBuf.writeUInt32(dwOutputPlusExpireTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		// bOutputPlusRate takes one byte, bringing the record to 4 + 4 + 1 = 9 bytes.
		error = destBuf.writeUInt8(bOutputPlusRate);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}

		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);	
		// usedSize is set even when unpack fails, and reflects what was consumed before the error.
		usedSize = srcBuf.getUsedSize();
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		// Fields are overwritten in place as each read succeeds, so a failure partway leaves a mix
		// of old and new values.
		error = srcBuf.readUInt32(ref dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt32(ref dwOutputPlusExpireTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt8(ref bOutputPlusRate);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}

		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);	
		usedSize = srcBuf.getUsedSize();
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// load matches unpack field for field, but first calls disableEndian on the caller's
		// buffer, before the version check.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = srcBuf.readUInt32(ref dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt32(ref dwOutputPlusExpireTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt8(ref bOutputPlusRate);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}

		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType error = this.visualize(ref  destBuf, indent, separator);
		// The text is copied out regardless of the returned error.
		buffer = destBuf.getVisualBuf();
		
		return error;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastHarvestTime]", "{0:d}", dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOutputPlusExpireTime]", "{0:d}", dwOutputPlusExpireTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		
		// The byte field prints as two hex digits, so a rate of 10 shows as 0x0a; the two uint
		// fields above print in decimal.
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOutputPlusRate]", "0x{0:x2}", bOutputPlusRate);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		

		return error;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{

		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
	
		return ret;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		// Always returns this code; sizeInfo is never assigned.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR;
	}

}	// public class ComDtMineralData
} // namespace PkgCS

#pragma warning restore 1591
#endregion Designer generated code
