/*
 * Serializes a record of two unsigned 32-bit values, dwForgingTime and then dwResID, and prints
 * them as decimal text, all through the tsf4g_tdr_csharp buffers. The byte-array overloads check
 * and wrap the array before calling the buffer overloads that do the work. pack writes and unpack
 * reads 8 bytes in the same order, and load reads that layout after calling disableEndian. Every
 * method stops at the first error code it receives.
 */
#region Designer generated code

namespace PkgCS {
public class ComDtFurnaceData : tsf4g_csharp_interface
{
	public	uint	dwForgingTime;
	public	uint	dwResID;
	public	static readonly uint	BASEVERSION = 1;
	public	static readonly uint	CURRVERSION = 1;
	/// <summary>
	/// Both fields start at zero and construct does no further setup, so a new instance packs as 8
	/// zero bytes.
	/// </summary>
	public ComDtFurnaceData()
	{
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, gives TDR_ERR_INVALID_PARAMETER
		// before any buffer is built.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		// Only a successful pack updates the caller's buffer reference and usedSize. Since both
		// fields are written as 32-bit values, usedSize is then 8.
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
		
		// Clamping maps 0, and anything above CURRVERSION, to CURRVERSION. Because both constants
		// are 1, the check that follows never returns.
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = destBuf.writeUInt32(dwForgingTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = destBuf.writeUInt32(dwResID);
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
		// usedSize is copied from the reader on both success and failure.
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
		
		error = srcBuf.readUInt32(ref dwForgingTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		// dwResID is read only after the read of dwForgingTime succeeds. If this second read
		// fails, dwForgingTime already holds the newly read value.
		error = srcBuf.readUInt32(ref dwResID);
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
		// disableEndian is applied to the reader first; the field steps after it match unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = srcBuf.readUInt32(ref dwForgingTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt32(ref dwResID);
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
		buffer = destBuf.getVisualBuf();
		
		return error;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwForgingTime]", "{0:d}", dwForgingTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		
		// Both fields print in decimal under their bracketed names.
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResID]", "{0:d}", dwResID);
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
	
	/// <summary>
	/// Returns TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR without reading anything or setting
	/// sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR;
	}

}	// public class ComDtFurnaceData
} // namespace PkgCS

#pragma warning restore 1591
#endregion Designer generated code
