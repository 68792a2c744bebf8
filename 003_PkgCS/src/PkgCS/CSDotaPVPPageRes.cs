/*
 * Serializes a paged ranking response: a result code, a page id, an entry count iPageSize, three
 * parallel per-entry lists (CSDotaPVPRankNode entries, VIP levels and SignatureData entries) and a
 * timestamp. pack and unpack carry only the first iPageSize entries of each list and reject counts
 * outside 0..30, while load always reads all 30 slots. cutVer selects which later-added fields
 * appear: the VIP list from 120, the timestamp from 118 and the signatures from 139, each placed
 * after the rank nodes in that order. The byte-array overloads wrap the array in a TDR buffer and
 * forward to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS{
public class CSDotaPVPPageRes: tsf4g_csharp_interface
{
	/// <summary>
	/// Fills every array to its fixed capacity of 30 up front, so pack, unpack and load can index
	/// any slot below that bound without allocating. The 30 here must match the limits checked in
	/// those methods.
	/// </summary>
	public CSDotaPVPPageRes()
	{
		astRankList = new CSDotaPVPRankNode[30];
		for( int i = 0; i < 30;++i) 
		{
			astRankList[i] = new CSDotaPVPRankNode();
		}

		VIPLevList = new int[30];

		astSignatureList = new SignatureData[30];
		for( int i = 0; i < 30;++i) 
		{
			astSignatureList[i] = new SignatureData();
		}

	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();	
		}

		return iRet;
	}
	/// <summary>
	/// Wire order for cutVer 119: nResult (2 bytes), then iPageid and iPageSize (4 bytes each),
	/// then iPageSize rank nodes, then the timestamp. The VIP list is skipped because 120 &gt; 119,
	/// and the signatures because 139 &gt; 119. With cutVer 0, or any value above 139, the layout
	/// is that of 139 with all fields present.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}
		do
		{
			iRet = destBuf.writeInt16(nResult);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = destBuf.writeInt32(iPageid);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = destBuf.writeInt32(iPageSize);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			// iPageSize must lie in 0..30, the array capacity. It is checked only after the count
			// itself has been written, and on failure the byte-array pack leaves buffer and
			// usedSize unchanged.
			if (0 > iPageSize)
			{
				iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
				break;
			}
			if ( 30 < iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
				break;
			}
			for (Int32 i0 = 0; i0 < iPageSize; ++i0)
			{
				iRet = this.astRankList[i0].pack(ref destBuf,  cutVer);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}

			// The VIP list and the signature list carry no count of their own. Each writes
			// iPageSize elements and relies on the count written earlier, so all three lists must
			// hold the same number of entries.
			if (!(VERSION_VIPLevList > cutVer))
			{

				if (0 > iPageSize)
				{
					iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
				for (Int32 i0 = 0; i0 < iPageSize; ++i0)
				{
					iRet = destBuf.writeInt32(VIPLevList[i0]);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
			// Written between the VIP list and the signatures even though its version, 118, is
			// older than the VIP list's 120. A reader must follow this stream order, not version
			// order.
			if (!(VERSION_dwPVPRankIndexTimeStamp > cutVer))
			{
				iRet = destBuf.writeUInt32(dwPVPRankIndexTimeStamp);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

			}
			if (!(VERSION_astSignatureList > cutVer))
			{

				if (0 > iPageSize)
				{
					iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
				for (Int32 i0 = 0; i0 < iPageSize; ++i0)
				{
					iRet = this.astSignatureList[i0].pack(ref destBuf,  cutVer);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
		}while(false);		

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	/// <summary>
	/// Mirrors pack field by field. A field whose version is above cutVer is not read, and the else
	/// branches decide what that field holds instead.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}

		do
		{
			iRet = srcBuf.readInt16(ref nResult);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = srcBuf.readInt32(ref iPageid);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = srcBuf.readInt32(ref iPageSize);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			// iPageSize comes from the stream, so this 0..30 check guards the array indexing
			// below. A count of 31 fails here instead of indexing past the 30 allocated nodes.
			if (0 > iPageSize)
			{
				iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
				break;
			}
			if ( 30 < iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
				break;
			}
			for (Int32 i0 = 0; i0 < iPageSize; ++i0)
			{
				iRet = this.astRankList[i0].unpack(ref srcBuf,  cutVer);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}

			if (!(VERSION_VIPLevList > cutVer))
			{

				if (0 > iPageSize)
				{
					iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
				for (Int32 i0 = 0; i0 < iPageSize; ++i0)
				{
					iRet = srcBuf.readInt32(ref VIPLevList[i0]);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
			else
			{
				// With the VIP list absent, iPageSize is still range-checked, but VIPLevList keeps
				// whatever values it held before this call.
				if (0 > iPageSize)
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
			}

			if (!(VERSION_dwPVPRankIndexTimeStamp > cutVer))
			{
				iRet = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

			}
			else
			{
				// An absent timestamp is set to zero, unlike the VIP list, which is left as it
				// was.
				dwPVPRankIndexTimeStamp = 0;
			}
			if (!(VERSION_astSignatureList > cutVer))
			{

				if (0 > iPageSize)
				{
					iRet =TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
				for (Int32 i0 = 0; i0 < iPageSize; ++i0)
				{
					iRet = this.astSignatureList[i0].unpack(ref srcBuf,  cutVer);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
			else
			{
				if (0 > iPageSize)
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
					break;
				}
				if ( 30 < iPageSize )
				{
					iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
					break;
				}
				for (Int32 i0 = 0; i0 < iPageSize; ++i0)
				{
					// An absent signature list resets only the first iPageSize entries, by calling
					// construct on each. Later slots are left as they were.
					iRet = this.astSignatureList[i0].construct();
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
		}while(false);		

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
		// usedSize is set even when loading fails, and then gives how far reading got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	/// <summary>
	/// Calls disableEndian on srcBuf, then reads a fixed layout: all 30 rank nodes, all 30 VIP
	/// levels and all 30 signatures, whatever iPageSize says. iPageSize is read but neither
	/// range-checked nor used to bound the loops.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}

		do
		{
			iRet = srcBuf.readInt16(ref nResult);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = srcBuf.readInt32(ref iPageid);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = srcBuf.readInt32(ref iPageSize);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			for (Int32 i0 = 0; i0 < 30; ++i0)
			{
				iRet = this.astRankList[i0].load(ref srcBuf,  cutVer);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}

			if (!(VERSION_VIPLevList > cutVer))
			{
				for (Int32 i0 = 0; i0 < 30; ++i0)
				{
					iRet = srcBuf.readInt32(ref VIPLevList[i0]);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}

			if (!(VERSION_dwPVPRankIndexTimeStamp > cutVer))
			{
				iRet = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

			}
			else
			{
				dwPVPRankIndexTimeStamp = 0;
			}
			if (!(VERSION_astSignatureList > cutVer))
			{
				for (Int32 i0 = 0; i0 < 30; ++i0)
				{
					iRet = this.astSignatureList[i0].load(ref srcBuf,  cutVer);
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
			else
			{
				// Here construct runs on all 30 signatures, not just the first iPageSize of them
				// as in unpack.
				for (Int32 i0 = 0; i0 < 30; ++i0)
				{
					iRet = this.astSignatureList[i0].construct();
					if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}
			}
		}while(false);		

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	/// <summary>
	/// Prints every field whatever version the data came from, including the VIP list, timestamp
	/// and signatures. Only the first iPageSize entries of each list are shown, and null entries
	/// are skipped.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nResult]","{0:d}",nResult);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPageid]","{0:d}",iPageid);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPageSize]","{0:d}",iPageSize);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			if ( 0 > iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
				break;
			}
			if ( 30 < iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
				break;
			}
			for (Int32 i0 = 0; i0 < iPageSize; ++i0)
			{
				if (null == (astRankList[i0]))
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astRankList]",i0, true);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

				// A negative indent is passed down unchanged. Otherwise nested entries are
				// indented one level deeper.
				if (0 > indent)
				{
					iRet = this.astRankList[i0].visualize(ref destBuf,indent,separator);
				}
				else
				{
					iRet = this.astRankList[i0].visualize(ref destBuf,indent + 1,separator);
				}
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}

			if (0 > iPageSize)
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
				break;
			}
			if ( 30 < iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
				break;
			}
			// The VIP levels go on one line. printArray is given the label and iPageSize, each
			// value is appended after a space, and the separator closes the line.
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[VIPLevList]",iPageSize);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}
			for (Int32 i0 = 0; i0 < iPageSize; ++i0)
			{
				iRet = destBuf.sprintf(" {0:d}",VIPLevList[i0]);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}
			iRet = destBuf.sprintf("{0}",separator);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwPVPRankIndexTimeStamp]","{0:d}",dwPVPRankIndexTimeStamp);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}

			if ( 0 > iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_LESS_THAN_MIN_ERROR;
				break;
			}
			if ( 30 < iPageSize )
			{
				iRet = TdrError.ErrorType.TDR_ERR_SIZE_GREATER_THAN_MAX_ERROR;
				break;
			}
			for (Int32 i0 = 0; i0 < iPageSize; ++i0)
			{
				if (null == (astSignatureList[i0]))
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astSignatureList]",i0, true);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

				if (0 > indent)
				{
					iRet = this.astSignatureList[i0].visualize(ref destBuf,indent,separator);
				}
				else
				{
					iRet = this.astSignatureList[i0].visualize(ref destBuf,indent + 1,separator);
				}
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					break;
				}

			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				break;
			}
		} while(false);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns the can-not-get-size error whatever srcBuf holds, so neither getSizeInfo
		// overload yields a length for this message.
		return TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO_FROM_INNER_SELECT_ENTRY_UNION_STRUCT;
	}


	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 139;
	/// <summary>
	/// Each VERSION_ constant is the lowest cutVer whose layout includes that field. CURRVERSION,
	/// 139, equals the newest of them.
	/// </summary>
	public static readonly UInt32 VERSION_VIPLevList = 120;
	public static readonly UInt32 VERSION_dwPVPRankIndexTimeStamp = 118;
	public static readonly UInt32 VERSION_astSignatureList = 139;
	public Int16 nResult;
	public Int32 iPageid;
	/// <summary>
	/// Number of entries in use in astRankList, VIPLevList and astSignatureList. pack, unpack and
	/// visualize accept only values from 0 to 30.
	/// </summary>
	public Int32 iPageSize;
	/// <summary>
	/// Fixed-capacity arrays of 30 created by the constructor. Only the first iPageSize slots
	/// travel through pack and unpack.
	/// </summary>
	public CSDotaPVPRankNode[] astRankList;
	public Int32[] VIPLevList;
	public UInt32 dwPVPRankIndexTimeStamp;
	public SignatureData[] astSignatureList;
};
}
