/*
 * Holds one troop's fight record as eleven plain fields and converts it between those fields and
 * either a binary buffer or readable text. pack writes the fields one after another into a
 * TdrWriteBuf. unpack and load read them back in that same order; load first calls disableEndian
 * on the read buffer. visualize prints each field as a labelled line. Each byte[] overload wraps
 * the array in a TDR buffer and passes it to the buffer overload, which does the work. Every step
 * returns a TdrError code and stops at the first failing field.
 */
namespace PkgCS
{
public class FIGHT_TROOPS_INFO : tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are 1,
    /// so only one layout exists and every field belongs to it.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// The declaration order matches the wire order used by pack, unpack and load: seven one-byte
	/// and four two-byte fields, 15 bytes in all. Moving or adding a field here does not change the
	/// wire layout unless all three methods are changed to match.
	/// </summary>
	public byte	bNameIdx;
	public ushort	wHeroId;
	public byte	bHeroStars;
	public byte	bHeroQuality;
	public byte	bHeroLv;
	public byte	bSoldierLv;
	public ushort	wArmyAmount;
	public ushort	wArmyDead;
	public ushort	wArmyKill;
	public byte	bEquipBreak;
	public byte	bEquipLoss;
	public FIGHT_TROOPS_INFO()
	{
	}

	/// <summary>
	/// Leaves every field unchanged and reports no error. A new instance keeps the C# defaults,
	/// which is zero for each field.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize,  uint cutVer)
	{
		// Rejects a null or empty array and any size larger than the array, so size never exceeds
		// the array length. For example, a 10-byte array with size 15 returns
		// TDR_ERR_NOT_ENOUGH_SPACE before any field is written.
		if (buffer == null || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
		// buffer and usedSize are replaced only on success. After a failed pack, the caller's
		// array reference and usedSize keep their old values.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,  uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Any cutVer other than 1 ends up as 1. For example, 0 becomes 1, 5 becomes 1, and 1 stays
		// 1. Because BASEVERSION is also 1, the check below passes for every input while the two
		// constants are equal.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
		}

		//pack bNameIdx
		iRet = destBuf.writeUInt8(bNameIdx);
		// Each write is checked at once and its error is returned, so packing ends at the first
		// failing write and later fields are not attempted.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack wHeroId
		iRet = destBuf.writeUInt16(wHeroId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bHeroStars
		iRet = destBuf.writeUInt8(bHeroStars);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bHeroQuality
		iRet = destBuf.writeUInt8(bHeroQuality);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bHeroLv
		iRet = destBuf.writeUInt8(bHeroLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bSoldierLv
		iRet = destBuf.writeUInt8(bSoldierLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack wArmyAmount
		iRet = destBuf.writeUInt16(wArmyAmount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack wArmyDead
		iRet = destBuf.writeUInt16(wArmyDead);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack wArmyKill
		iRet = destBuf.writeUInt16(wArmyKill);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bEquipBreak
		iRet = destBuf.writeUInt8(bEquipBreak);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//pack bEquipLoss
		iRet = destBuf.writeUInt8(bEquipLoss);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// Reached only when all eleven writes succeeded, so iRet is TDR_NO_ERROR here.
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize,  uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		// usedSize is set whatever unpack returned, so it changes even after an error instead of
		// keeping its old value.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// This is the same clamp as in pack: cutVer 0 or above 1 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
		}

		//unpack bNameIdx
		iRet = srcBuf.readUInt8(ref bNameIdx);
		// A failed read returns at once. Fields read before it keep their new values and the rest
		// keep their previous ones, so the object can be left partly updated.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wHeroId
		iRet = srcBuf.readUInt16(ref wHeroId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroStars
		iRet = srcBuf.readUInt8(ref bHeroStars);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroQuality
		iRet = srcBuf.readUInt8(ref bHeroQuality);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroLv
		iRet = srcBuf.readUInt8(ref bHeroLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bSoldierLv
		iRet = srcBuf.readUInt8(ref bSoldierLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyAmount
		iRet = srcBuf.readUInt16(ref wArmyAmount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyDead
		iRet = srcBuf.readUInt16(ref wArmyDead);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyKill
		iRet = srcBuf.readUInt16(ref wArmyKill);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bEquipBreak
		iRet = srcBuf.readUInt8(ref bEquipBreak);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bEquipLoss
		iRet = srcBuf.readUInt8(ref bEquipLoss);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,  int size, ref int usedSize,  uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		// As in unpack, usedSize is written even when load fails.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer)
	{
		// Calling disableEndian on the caller's buffer is the only step that differs from unpack;
		// the field order and checks below are the same. The call is not undone before returning.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
		}

		//unpack bNameIdx
		iRet = srcBuf.readUInt8(ref bNameIdx);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wHeroId
		iRet = srcBuf.readUInt16(ref wHeroId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroStars
		iRet = srcBuf.readUInt8(ref bHeroStars);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroQuality
		iRet = srcBuf.readUInt8(ref bHeroQuality);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bHeroLv
		iRet = srcBuf.readUInt8(ref bHeroLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bSoldierLv
		iRet = srcBuf.readUInt8(ref bSoldierLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyAmount
		iRet = srcBuf.readUInt16(ref wArmyAmount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyDead
		iRet = srcBuf.readUInt16(ref wArmyDead);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack wArmyKill
		iRet = srcBuf.readUInt16(ref wArmyKill);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bEquipBreak
		iRet = srcBuf.readUInt8(ref bEquipBreak);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		//unpack bEquipLoss
		iRet = srcBuf.readUInt8(ref bEquipLoss);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		// The string is built even when iRet reports an error, so buffer then holds only the lines
		// printed before the failing field.
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf().ToString();

		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// One-byte fields are printed in hex with two digits and the 16-bit fields in decimal. For
		// example, bHeroLv 10 prints as 0x0a and wArmyAmount 10 prints as 10. Printing stops at
		// the first error.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bNameIdx]","0x{0:x2}",bNameIdx);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wHeroId]","{0:d}",wHeroId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHeroStars]","0x{0:x2}",bHeroStars);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHeroQuality]","0x{0:x2}",bHeroQuality);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHeroLv]","0x{0:x2}",bHeroLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bSoldierLv]","0x{0:x2}",bSoldierLv);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wArmyAmount]","{0:d}",wArmyAmount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wArmyDead]","{0:d}",wArmyDead);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wArmyKill]","{0:d}",wArmyKill);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bEquipBreak]","0x{0:x2}",bEquipBreak);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bEquipLoss]","0x{0:x2}",bEquipLoss);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,  int size,  ref uint sizeInfo)
	{
		// Only the length checks run before the call below. With an array that passes them, the
		// result is whatever the buffer overload returns.
		if (0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,  ref uint sizeInfo)
	{
		// Reports the API as unsupported for every input and leaves sizeInfo unchanged, so callers
		// cannot learn the size this way.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_API;
	}
}

}
