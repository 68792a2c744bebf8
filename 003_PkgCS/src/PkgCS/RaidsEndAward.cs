/*
 * Encodes and decodes an award record: a money amount, a player-experience amount, and up to three
 * BattleDropAward entries, with the number in use held in chDropAwardCount. The constructor fills
 * all three array slots. pack and unpack first check that the count lies between 0 and 3, then
 * handle only that many entries. load works differently: it reads the count without a range check
 * and then loads all three entries, so its input holds every slot rather than only the counted
 * ones. Each entry is handled by the BattleDropAward method of the same kind, with one shared
 * buffer and cut version.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class RaidsEndAward : tsf4g_csharp_interface
/*RaidsEndAward*/
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public UInt32 dwMoney;
	public UInt32 dwPlayerExp;
	/// <summary>
	/// Signed count of the entries in use in astDropAwardList; pack, unpack and visualize accept
	/// only 0 to 3 and reject anything else with an index-limit error.
	/// </summary>
	public SByte chDropAwardCount;
	public BattleDropAward[] astDropAwardList;
	/* [0<=current] -- (3) */

	public RaidsEndAward()
	{
		// Allocates all three slots up front so the loops can call methods on any entry up to the
		// count without null checks.
		astDropAwardList = new BattleDropAward[(int)3];
		for (int i = 0; i < 3; ++i)
		{
			astDropAwardList[i] = new BattleDropAward();
		}
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = destBuf.writeUInt32( dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeUInt32( dwPlayerExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt8( chDropAwardCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// With chDropAwardCount 2, entries 0 and 1 are packed; 4 returns the
		// greater-than-high-limit error and -1 the less-than-low-limit error, and neither case
		// writes any entry.
		if ((SByte)0 > chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOW_LIMIT_ERROR;
		}
		if ((SByte)3 < chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_GREATER_THAN_HIGH_LIMIT_ERROR;
		}
		// Only the first chDropAwardCount slots are written; slots at or past the count are
		// ignored even if they hold data.
		for (int i = 0; i < (int)chDropAwardCount; ++i)
		{
			ret = astDropAwardList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}
	public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readUInt32( ref dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt32( ref dwPlayerExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt8( ref chDropAwardCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if ((SByte)0 > chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOW_LIMIT_ERROR;
		}
		if ((SByte)3 < chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_GREATER_THAN_HIGH_LIMIT_ERROR;
		}
		// Decodes entries into the existing objects; slots past the count keep whatever they held
		// before, from construction or an earlier decode.
		for (int i = 0; i < (int)chDropAwardCount; ++i)
		{
			ret = astDropAwardList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}
	
	public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readUInt32( ref dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt32( ref dwPlayerExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt8( ref chDropAwardCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Loads all three slots whatever chDropAwardCount says, since load reads the count but
		// never range-checks it; a count of 1 still reads three entries from srcBuf.
		for (int i = 0; i < 3; ++i)
		{
			ret = astDropAwardList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoney]", "{0:d}",  dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPlayerExp]", "{0:d}",  dwPlayerExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The count prints as two hex digits, so 2 shows as 0x02.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDropAwardCount]", "0x{0:x2}",  chDropAwardCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The range is checked after the count has been printed, so an out-of-range count is
		// already in destBuf when the error is returned.
		if ((SByte)0 > chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOW_LIMIT_ERROR;
		}
		if ((SByte)3 < chDropAwardCount)
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_GREATER_THAN_HIGH_LIMIT_ERROR;
		}
		for (int _i = 0; _i < (int)chDropAwardCount; ++_i)
		{
			// A slot that a caller has set to null is skipped, so its index does not appear in the
			// output.
			if (null == astDropAwardList[_i])
				continue;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropAwardList]", _i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Same indent rule as the other nested records: a negative indent passes through
			// unchanged; otherwise each entry prints one level deeper.
			if (0 > indent)
			{
				ret = astDropAwardList[_i].visualize(ref destBuf, indent,  separator);
			}
			else
			{
				ret = astDropAwardList[_i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}
	
	
	public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}
	
	
	/// <summary>
	/// Returns TDR_ERR_USER without reading srcBuf, leaving sizeInfo as the caller set it.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER;
	}
}
}
