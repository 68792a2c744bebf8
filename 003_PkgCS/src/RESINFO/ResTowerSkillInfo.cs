/*
 * Serializes a two-field tower skill record, a 16-bit wCondIndex followed by a 16-bit wSkillType,
 * through the tsf4g TDR buffers. The byte[] entry points check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and pass it to the buffer overloads, which handle the two fields in declaration
 * order. Because the record has no strings, pack, unpack and load all use the same 4-byte layout;
 * load differs only by calling disableEndian on the buffer first. visualize prints both fields as
 * decimals, and getSizeInfo returns a not-set error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResTowerSkillInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every call ends with cutVer equal to 1, and with these values
        /// the CUTVER_TOO_SMALL branch is not taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wCondIndex;			//每个型号的塔有的技能列表
        public ushort wSkillType;			//技能id

	public ResTowerSkillInfo()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// A null or empty array, or a size larger than the array, is rejected before a write
		// buffer is created.
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are assigned only on success; after a failed write the caller's
			// variables stay as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		// 6. write host member field 
		iRet = destBuf.writeUInt16(wCondIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16(wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A successful pack writes two 16-bit values, 4 bytes in all, and the byte[] overload
		// reports that count through usedSize.
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned even when reading fails, so it shows how many bytes were consumed
		// before the error.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

		// 6. read host member field 
		iRet = srcBuf.readUInt16(ref wCondIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This is the only step where load differs from unpack; the two fields are then read in
		// the same order.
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

		// 6. read host member field 
		iRet = srcBuf.readUInt16(ref wCondIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

		// The text is returned even when a field failed to print, so the returned code tells
		// whether it is complete.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator , "[wCondIndex]", "{0:d}", wCondIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator , "[wSkillType]", "{0:d}", wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// After the array check, the result always comes from the overload below, so sizeInfo is
		// never set.
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	// unrealized
	public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this code for every input, without reading srcBuf or writing sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    };
}
