using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSPVPRankAwardInfoReq : tsf4g_csharp_interface 
{
	public byte bReserve;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CSPVPRankAwardInfoReq()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			 // The buffer and usedSize are only updated on success, so after a failure the
			 // caller's usedSize still holds its old value.
			 buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	} 

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or any value above CURRVERSION, means "use the current version". A value
		// below BASEVERSION is rejected. The same rule appears in every pack, unpack and load in
		// this file.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt8(bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// Unlike pack, usedSize is set even when the read fails. It then shows how far reading got
		// before the error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt8(ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load reads in the buffer's native byte order, while unpack uses the library's network
		// order. The two methods must not be mixed for the same bytes.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt8(ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		// Unlike pack and unpack, a null buffer is not checked here.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	} 

	// 获取变长元素实际占用空间大小
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// These messages record no size field, so this always reports that no size information is
		// available.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
public class CSPVPRankAwardOneInfo : tsf4g_csharp_interface 
{
	public UInt32 dwNumID;
	public byte[] szDesc;
	public UInt32 dwAwardDiamod;
	public UInt32 dwAwardShow;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CSPVPRankAwardOneInfo()
	{
		// The description is a fixed 32-byte, zero-terminated byte string. pack and unpack depend
		// on this length.
		szDesc = new byte[32];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			 buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	} 

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt32(dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 记录lMetaSize位置
		int lMetaSizeIndex = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int lMetaBegin = destBuf.getUsedSize();

		// 获取实际数据长度
		int szDescLen = TdrTypeUtil.cstrlen(szDesc);
		// Only 31 content bytes fit, because the terminating zero written below must also fit in
		// the 32-byte array that unpack reads into.
		if (szDescLen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// 打包数据
		iRet = destBuf.writeCString(szDesc, szDescLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 写入截断符
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 记录数据长度，通过lMetaSizeIndex记录的位置回填
		// (destBuf.getUsedSize() - lMetaBegin) 可能超过64K
		Int32 lMetaSize = (Int32)(destBuf.getUsedSize() - lMetaBegin);
		iRet = destBuf.writeUInt32((UInt32)lMetaSize,lMetaSizeIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwAwardShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt32(ref dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		UInt32 szDescLenInfo = 0;
		iRet = srcBuf.readUInt32(ref szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}
		else if (szDescLenInfo > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The declared length must fit the 32-byte szDesc array. It was already checked against
		// the bytes left, so a corrupt length cannot read past the buffer.
		if (szDescLenInfo > szDesc.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// A length of zero is rejected because the check below indexes szDesc[szDescLenInfo - 1],
		// and pack always writes at least the terminating zero.
		if (1 > szDescLenInfo)
		{   	
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szDesc, (int)szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}


		// The last byte counted by the length must be the terminator.
		if (0 != szDesc[szDescLenInfo -1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// An earlier zero inside the declared range would make the actual string shorter than the
		// stated length. Example: a stated length of 5 with bytes "ab\0c\0" gives 2 + 1 = 3, which
		// does not match, so the read is rejected.
		Int32 szDesc_strLen = TdrTypeUtil.cstrlen(szDesc) + 1;
		// 由于数字长度(TDR_TYPE_INT8UINT8INT16UINT16INT32UINT32INT64UINT64FLOATDOUBLEIP)或者
		// 枚举类型(TDR_TYPE_ENUM)不匹配，导致字符串实际长度和元信息记录不符合
		if (szDescLenInfo != szDesc_strLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 

		iRet = srcBuf.readUInt32(ref dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt32(ref dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 这种情况下，无法更改字符数组长度，默认按照字符数组长度读取信息。
		Int32 szDescLenInfo = 32;
		iRet = srcBuf.readCString(ref szDesc, szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNumID]", "{0:d}", dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet =  TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardDiamod]", "{0:d}", dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardShow]", "{0:d}", dwAwardShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	} 

	// 获取变长元素实际占用空间大小
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
public class CSPVPRankAwardInfoRes : tsf4g_csharp_interface 
{
	public UInt16 wInfoCnt;
	public CSPVPRankAwardOneInfo[] astAwardInfoList;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// All 200 entries are allocated up front so that unpack and load can fill them in place
	/// without null checks.
	/// </summary>
	public CSPVPRankAwardInfoRes()
	{
		astAwardInfoList = new CSPVPRankAwardOneInfo[200];
		for (int i = 0; i < 200; ++ i)
		{
			astAwardInfoList[i] = new CSPVPRankAwardOneInfo();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			 buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	} 

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt16(wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// wInfoCnt has already been written when this check fails, so the buffer is left holding a
		// partial message. The limit of 200 matches the array size allocated in the constructor.
		if(200 < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only the first wInfoCnt entries are sent. Entries beyond that point are ignored, even if
		// they hold data.
		for (int i = 0; i < wInfoCnt; i ++)	
		{
			iRet = astAwardInfoList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}
		} 

		return iRet;
	}

	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// This check keeps an untrusted count from indexing past the 200 preallocated entries.
		if (200 < wInfoCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}   

		// Entries are unpacked into the existing objects, so slots at or beyond wInfoCnt keep
		// whatever values they held before.
		for (int i = 0; i < wInfoCnt; ++ i)
		{
			iRet = astAwardInfoList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}

		}

		return iRet;
	}

	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// load always reads all 200 slots whatever wInfoCnt says, matching a fixed-size layout.
		// The input must therefore hold 200 full entries, or the read fails partway and leaves the
		// earlier slots overwritten.
		for (int i = 0; i < 200; i ++)	
		{
			iRet = astAwardInfoList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}
		} 

		return iRet;
	}

	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInfoCnt]", "{0:d}", wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		if (200 < wInfoCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < wInfoCnt; ++ i)  
		{
			// The constructor fills every slot, so a null entry here is only possible if the array
			// was changed from outside.
			if (null == astAwardInfoList[i])
			{
				continue;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardInfoList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   
				return iRet;
			}

			// A negative indent is passed through unchanged, presumably to mean single-line
			// output. Otherwise each nested entry is indented one level deeper than the list.
			if (0 > indent)
			{   
				iRet = astAwardInfoList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{   
				iRet = astAwardInfoList[i].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   
				return iRet;
			}

		}

		return iRet;
	}

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	} 

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
} // end namespace PkgCS
