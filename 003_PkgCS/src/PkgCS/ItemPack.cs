/*
 * Holds a counted list of up to 32 Item entries plus dwRandomitemId, and serializes it as a UInt16
 * count, then that many Items packed one after another, then the UInt32 dwRandomitemId. The
 * constructor fills the fixed array with Item objects, so the per-entry calls never meet a null
 * slot. pack, unpack and visualize walk only the first wCount entries, while load walks all 32.
 * Byte-array wrappers check the array and delegate to the buffer overloads, which clamp cutVer and
 * pass it on to each Item.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class ItemPack : tsf4g_csharp_interface
{
	public ItemPack()
	{
		// The array length 32 is the same limit used by the pack, unpack and visualize checks and
		// by the load loop; changing one means changing all.
		astItemlist = new Item[32];/** 固定数组的内存分配*/
		for(int i = 0; i < 32; i++)
		{
			astItemlist[i] = new Item();/** 引用类型的内存分配 */
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

   /*
	* @brief pack函数
	* @param destBuf[in] 目标缓冲区
	* @param cutVer[in]  截断版本，0表示缓冲区不截断
	*/
	public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// The count goes first because unpack reads it to know how many Items follow; for
			// wCount 3 the stream holds the count, then 3 × 8 bytes of Items, then dwRandomitemId.
			iRet = destBuf.writeUInt16(wCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			if ( 32 < wCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < wCount; i++)
			{
				// Each Item gets the clamped cutVer; an Item error returns at once instead of
				// breaking out, so dwRandomitemId is not written.
				iRet = astItemlist[i].pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32(dwRandomitemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
	
		} while(false);

		return iRet;
	}

	public TdrError.ErrorType unpack ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			// wCount is overwritten from the stream before the limit check, so on
			// TDR_ERR_REFER_SURPASS_COUNT the object keeps the oversized count.
			iRet = srcBuf.readUInt16(ref wCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			if ( 32 < wCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < wCount; i++)
			{
				// Only the first wCount slots are refilled; later slots keep the values they held
				// before.
				iRet = astItemlist[i].unpack(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref dwRandomitemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}

		} while(false);

		return iRet;
	}

	public TdrError.ErrorType load ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// disableEndian is called here on the shared buffer before any read, and each Item.load
		// calls it again on the same buffer.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt16(ref wCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			// Unlike unpack, load reads exactly 32 Items whatever wCount holds, with no check of
			// wCount against the array length; for wCount 3 the stream still carries 32 entries
			// before dwRandomitemId.
			for(int i = 0; i < 32; i++)
			{
				iRet = astItemlist[i].load(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref dwRandomitemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}

		} while(false);

		return iRet;
	}

	public TdrError.ErrorType visualize ( ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent , char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Visualizing also stops with TDR_ERR_REFER_SURPASS_COUNT when wCount exceeds 32, after
		// wCount itself has been printed.
		if ( 32 < wCount )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(int i = 0; i < wCount; i++)
		{
				if (null == astItemlist[i])
				{
					continue;
				}
				// Prints the entry header with its index i before the Item's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astItemlist]",i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed to each Item unchanged; otherwise the Item is
				// printed one level deeper, so with indent 2 its fields use indent 3.
				if (0 > indent)
				{
					iRet = astItemlist[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astItemlist[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRandomitemId]", "{0:d}", dwRandomitemId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType  getSizeInfo( byte[] buffer, int size,ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// wCount tells how many leading entries of astItemlist are in use for pack, unpack and
	/// visualize.
	/// </summary>
	public ushort wCount;
	public Item[] astItemlist;
	public uint dwRandomitemId;

};/* end of ItemPack */

}; //end of namespace PkgCS
