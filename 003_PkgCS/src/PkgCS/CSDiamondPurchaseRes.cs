/*
 * Serializes a purchase result: a signed result code, a nested CSDiamondPurchaseReq, a nested
 * ShopDiamondData, and four limit fields gated by schema version. pack, unpack and load walk the
 * fields in the same fixed order and pass the same normalized cutVer into the nested objects, so
 * the byte layout depends on the cutVer both sides use. A field whose version constant exceeds
 * cutVer is skipped when writing and set to 0 when reading. The byte-array overloads check the
 * input and wrap it in a TDR buffer before handing off. load differs from unpack by calling
 * disableEndian first and by calling load on the nested objects.
 */
using System;
namespace PkgCS
{
public class CSDiamondPurchaseRes : tsf4g_csharp_interface
{
	public Int32 iResult;
	public CSDiamondPurchaseReq stCSDiamondPurchaseReq;
	public ShopDiamondData stRealDiamondData;
	public Int32 iBuyTicketCountLimit;
	/// <summary>
	/// A field is on the wire only when cutVer is at least its VERSION constant. The ticket pair
	/// appears from version 23 and the money pair from version 38.
	/// </summary>
	public const uint VERSION_iBuyTicketCountLimit = 23;
	public UInt32 dwBuyTicketCountLimitResetTime;
	public const uint VERSION_dwBuyTicketCountLimitResetTime = 23;
	public Int32 iBuyMoneyCountLimit;
	public const uint VERSION_iBuyMoneyCountLimit = 38;
	public UInt32 dwBuyMoneyCountLimitResetTime;
	public const uint VERSION_dwBuyMoneyCountLimitResetTime = 38;
	public const uint BASEVERSION = 1;
	/// <summary>
	/// CURRVERSION 94 is the default layout: a cutVer of 0 or anything above 94 is clamped to it,
	/// and that layout includes all four optional fields.
	/// </summary>
	public const uint CURRVERSION = 94;
	public CSDiamondPurchaseRes()
	{
		// The nested objects are created up front because pack, unpack, load and visualize call
		// into them without null checks. Setting either field to null makes those calls throw.
		stCSDiamondPurchaseReq = new CSDiamondPurchaseReq();
		stRealDiamondData = new ShopDiamondData();
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only a successful pack replaces the caller's array reference and usedSize.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32((Int32)iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The normalized cutVer is passed on, so the nested structures apply the same version cut
		// as this one.
		iRet = stCSDiamondPurchaseReq.pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stRealDiamondData.pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Example: with cutVer 30 the two ticket fields are written and the two money fields
		// (version 38) are skipped. A reader must also use a cutVer from 23 to 37 to stay aligned.
		if (VERSION_iBuyTicketCountLimit <= cutVer)
		{
			iRet = destBuf.writeInt32((Int32)iBuyTicketCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		if (VERSION_dwBuyTicketCountLimitResetTime <= cutVer)
		{
			iRet = destBuf.writeUInt32((UInt32)dwBuyTicketCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		if (VERSION_iBuyMoneyCountLimit <= cutVer)
		{
			iRet = destBuf.writeInt32((Int32)iBuyMoneyCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		if (VERSION_dwBuyMoneyCountLimitResetTime <= cutVer)
		{
			iRet = destBuf.writeUInt32((UInt32)dwBuyMoneyCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is updated even after a failed read.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stCSDiamondPurchaseReq.unpack(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stRealDiamondData.unpack(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The read order must mirror pack exactly. Reordering a field here or in pack shifts every
		// field that follows it.
		if (VERSION_iBuyTicketCountLimit <= cutVer)
		{
			iRet = srcBuf.readInt32(ref iBuyTicketCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			// Zeroing a skipped field means an object reused for an older-version message does not
			// keep a limit left over from an earlier read.
			iBuyTicketCountLimit = 0;
		}
		if (VERSION_dwBuyTicketCountLimitResetTime <= cutVer)
		{
			iRet = srcBuf.readUInt32(ref dwBuyTicketCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			dwBuyTicketCountLimitResetTime = 0;
		}
		if (VERSION_iBuyMoneyCountLimit <= cutVer)
		{
			iRet = srcBuf.readInt32(ref iBuyMoneyCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iBuyMoneyCountLimit = 0;
		}
		if (VERSION_dwBuyMoneyCountLimitResetTime <= cutVer)
		{
			iRet = srcBuf.readUInt32(ref dwBuyMoneyCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			dwBuyMoneyCountLimitResetTime = 0;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is set on the shared buffer before the nested load calls, so they read
		// with it already applied.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The nested objects are read with load, not unpack, so the whole tree stays on the same
		// read path.
		iRet = stCSDiamondPurchaseReq.load(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stRealDiamondData.load(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (VERSION_iBuyTicketCountLimit <= cutVer)
		{
			iRet = srcBuf.readInt32(ref iBuyTicketCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iBuyTicketCountLimit = 0;
		}
		if (VERSION_dwBuyTicketCountLimitResetTime <= cutVer)
		{
			iRet = srcBuf.readUInt32(ref dwBuyTicketCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			dwBuyTicketCountLimitResetTime = 0;
		}
		if (VERSION_iBuyMoneyCountLimit <= cutVer)
		{
			iRet = srcBuf.readInt32(ref iBuyMoneyCountLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iBuyMoneyCountLimit = 0;
		}
		if (VERSION_dwBuyMoneyCountLimitResetTime <= cutVer)
		{
			iRet = srcBuf.readUInt32(ref dwBuyMoneyCountLimitResetTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			dwBuyMoneyCountLimitResetTime = 0;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",  (object)iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The boolean overload prints a header line for the nested struct, and the struct then
		// prints its own fields below it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSDiamondPurchaseReq]", true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed to the nested struct unchanged. Otherwise nesting adds one
		// level: for example, indent 2 prints the request's fields at indent 3.
		if (0 > indent)
		{
			iRet = stCSDiamondPurchaseReq.visualize(ref destBuf, indent, separator);
		}
		else 
		{
			iRet = stCSDiamondPurchaseReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRealDiamondData]", true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > indent)
		{
			iRet = stRealDiamondData.visualize(ref destBuf, indent, separator);
		}
		else 
		{
			iRet = stRealDiamondData.visualize(ref destBuf, indent + 1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The optional fields are printed whatever the version, and show 0 when they were skipped
		// on read.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyTicketCountLimit]", "{0:d}",  (object)iBuyTicketCountLimit);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyTicketCountLimitResetTime]", "{0:d}",  (object)dwBuyTicketCountLimitResetTime);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMoneyCountLimit]", "{0:d}",  (object)iBuyMoneyCountLimit);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyMoneyCountLimitResetTime]", "{0:d}",  (object)dwBuyMoneyCountLimitResetTime);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns HAVE_NOT_SET_SIZEINFO, so the byte-array overload returns either that or
		// an invalid-buffer error.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
