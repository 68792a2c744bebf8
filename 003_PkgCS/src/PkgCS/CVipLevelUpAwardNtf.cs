/*
 * Carries a VIP level plus a counted list of up to 20 award items, and moves it through the TDR
 * byte and text buffers. The buffer overload of pack writes dwVipLevel, then the count byte, then
 * that many AwardItem records, each handled with the same cutVer. unpack reads them back in that
 * order. load instead reads all 20 item slots regardless of the count. The constructor fills the
 * fixed 20-slot array up front, which the loops rely on because they index astAward directly.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CVipLevelUpAwardNtf : tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION =  (uint)1;
	/// <summary>
	/// The clamped cutVer is what each AwardItem call receives, so it reaches the nested records as
	/// well as this type.
	/// </summary>
	public static readonly uint CURRVERSION =  (uint)23;

	public UInt32	dwVipLevel;
	/// <summary>
	/// Tells how many leading entries of astAward are in use. pack, unpack and visualize reject
	/// values above 20.
	/// </summary>
	public Byte	bAwardNumber;
	public AwardItem[]	astAward;
	public CVipLevelUpAwardNtf()
	{
		// The array always has 20 slots, each filled with a new AwardItem here, whatever
		// bAwardNumber says.
		astAward = new AwardItem[20];
		for (int i=0; i < 20; ++i) { 
			astAward[i] = new AwardItem();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: a cutVer of 0 or 30 becomes 23, while 10 stays 10 and the items are packed with
		// it.
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}

		iRet = destBuf.writeUInt32((uint)dwVipLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)bAwardNumber);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count byte is already written when this check runs, so a count such as 25 fails with
		// TDR_ERR_LOST_DEPENDENCE and leaves the level and count in the buffer.
		if (20 < (uint)(bAwardNumber))
		{
			return TdrError.ErrorType.TDR_ERR_LOST_DEPENDENCE;
		}

		// Only the first bAwardNumber items are written. With a count of 3, slots 0 to 2 are
		// written and the other 17 are skipped.
		for (int i=0; i < bAwardNumber; ++i) 
		{ 
			iRet = astAward[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{ 
				return iRet;
			}
		}

		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}


		iRet = srcBuf.readUInt32(ref dwVipLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bAwardNumber);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A count over 20 read from the input stops decoding before any item is touched, since the
		// array holds only 20.
		if (20 < (uint)(bAwardNumber))
		{
			return TdrError.ErrorType.TDR_ERR_LOST_DEPENDENCE;
		}

		// Slots at or past the count keep whatever they held before, so a reused object may carry
		// old items beyond bAwardNumber.
		for (int i=0; i < bAwardNumber; ++i) 
		{ 
			iRet = astAward[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{ 
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Unlike unpack, load turns off endian handling on the read buffer before reading
		// anything.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}


		iRet = srcBuf.readUInt32(ref dwVipLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bAwardNumber);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// load reads every one of the 20 slots with no count check, so its input must carry all 20
		// item records whatever bAwardNumber holds.
		for (int i=0; i < 20; ++i) 
		{ 
			iRet = astAward[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{ 
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent , separator);

		buffer = destBuf.getVisualBuf();

		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwVipLevel]", "{0:d}", dwVipLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardNumber]", "0x{0:x2}", bAwardNumber);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (20 < (uint)(bAwardNumber))
		{
			return TdrError.ErrorType.TDR_ERR_LOST_DEPENDENCE;
		}

		for (int i=0; i < bAwardNumber; ++i) 
		{ 
			// Skips a slot that was set to null through the public array, rather than failing.
			if (null == astAward[i])
			{ 
				continue;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{ 
				return iRet;
			}

			// A negative indent is passed on unchanged. Otherwise nested items go one level
			// deeper, so an indent of 2 becomes 3.
			if (0 > indent)
			{ 
				iRet = astAward[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAward[i].visualize(ref destBuf, indent+1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{ 
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if((uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_NOT_FIXED_SERIAL without setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_NOT_FIXED_SERIAL;
	}
}
}
