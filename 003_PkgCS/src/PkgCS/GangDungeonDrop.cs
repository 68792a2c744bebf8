/*
 * Serializes a count-prefixed list of up to 100 AwardItem entries with the TDR buffer library.
 * pack writes the count byte and then each of the first bDropCnt items, and unpack reads them back
 * in the same order. load reads the count and then all 100 slots as a fixed-size block. The byte[]
 * overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and delegate to the buffer
 * overloads, and visualize renders the same fields as text. Every element call reuses the
 * preallocated astDrops entries, so the constructor must have run first.
 */
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;
namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class GangDungeonDrop : tsf4g_csharp_interface	
{
	/// <summary>
	/// Allocates all 100 AwardItem slots up front; unpack and load fill existing entries by index
	/// and never create them.
	/// </summary>
	public GangDungeonDrop()
	{
		astDrops = new AwardItem[100];
		for( int i = 0; i < 100; ++i )
		{
			astDrops[i] = new AwardItem();
		}
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, and a size larger than the array, before any byte is
		// written.
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success; after a failure usedSize keeps the
			// caller's value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return ret;
	}


	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 and 30 both become
		// 23; the clamped value is then passed on to each AwardItem.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	
		{
			iRet = destBuf.writeUInt8(bDropCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			// The limit is checked after the count byte has been written, so a failing call can
			// leave that byte in destBuf.
			if (100 < (bDropCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
		}
	
		{
			int expr = 0;
			for (; expr < bDropCnt; ++expr)
			{
				
	
				
				{
					iRet = astDrops[expr].pack(ref destBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	

		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
	
		// usedSize is set whether or not unpacking succeeded, giving how far the read buffer
		// advanced.
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}


	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	
		{
			iRet = srcBuf.readUInt8(ref bDropCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			// This check comes before the loop so indexing astDrops stays within its 100 entries;
			// entries past the new count keep whatever they held before.
			if (100 < (bDropCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
		}
	
		{
			int expr = 0;
			for (; expr < bDropCnt; ++expr)
			{
				
	
				
				{
					iRet = astDrops[expr].unpack(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	

		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = load(ref srcBuf,cutVer);
	
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// load turns off the read buffer's endian handling before reading, which unpack does not
		// do.
		srcBuf.disableEndian();
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	

		{
			iRet = srcBuf.readUInt8(ref bDropCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	

		{
			
	
			int expr = 0;
			// Reads all 100 slots regardless of bDropCnt, and does not range-check bDropCnt.
			for (; expr < 100; ++expr)
			{
				
				{
					iRet = astDrops[expr].load(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		{
			// The count prints in two-digit hex, so 5 appears as 0x05.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDropCnt]", "0x{0:x2}",bDropCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	

		{
			
			if (100 < (bDropCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
	
			int expr = 0;
			for (; expr < bDropCnt; ++expr)
			{
				
				{
					if(null == astDrops[expr]) continue;
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDrops]",expr, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
	
					// A negative indent is passed through unchanged; otherwise nested items are
					// indented one level deeper.
					if (0 > indent)
					{
						iRet = astDrops[expr].visualize(ref destBuf,indent,separator);
					}
					else
					{
						iRet = astDrops[expr].visualize(ref destBuf,indent+1,separator);
					}
	
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	
		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always reports that host size info is unsupported; the byte[] overload only validates
		// its arguments and delegates here.
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_HOSTSIZEINFO;
	}



	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 23;

	public byte bDropCnt;
	public AwardItem[] astDrops = null;

};
}   //end of namespace.
