/*
 * Carries a map update: a map type, a 16-bit map id and up to 20 HeroEasyData entries counted by
 * bHeroNumDefine. The byte-array methods check the array and delegate to overloads on TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf. Those overloads handle the three header fields in a fixed order,
 * then the entries in index order, all with the same cutVer. pack and unpack stop after
 * bHeroNumDefine entries, while load always reads all 20. The entry array is allocated at
 * declaration and filled by the constructor, so every method can index it directly.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/**
	 * @brief 修改地图
	 *
	 */
	public class UpdateMap : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bMapType;	/** 地图 */
		public ushort wMapID;	/** 唯一ID */
		public byte bHeroNumDefine;	/** 玩家数量*/
		/// <summary>
		/// Sized 20 to match the limit checked in pack, unpack and visualize; the slots are filled
		/// in the constructor, not here.
		/// </summary>
		public HeroEasyData[] astHeroDataDefine = new HeroEasyData[20];	/** 每个玩家的数据 */

		public UpdateMap()
		{
			for(int i = 0; i < 20; i++)
			{
				astHeroDataDefine[i] = new HeroEasyData();
			}
		}

		/// <summary>
		/// Resets no field; it only reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null, empty or too-short array is refused before a TdrWriteBuf is created over it.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// Only a successful pack updates buffer and usedSize, so a failed call leaves the
			// caller's length untouched.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 0, or any value above 1, becomes CURRVERSION; for example, cutVer 0 and cutVer 7
			// both end as 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The header takes 1 + 2 + 1 bytes (map type, map id, count); a count of 3 is then
			// followed by three HeroEasyData records.
			iRet = destBuf.writeUInt8(bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bHeroNumDefine);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Tested after the count byte is written; counts from 21 to 255 end packing before any
			// entry.
			if (20 < bHeroNumDefine)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
			}

			for (int i = 0; i < bHeroNumDefine; i++)
			{					
				iRet = astHeroDataDefine[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Set whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroNumDefine);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Keeps the loop within the 20 preallocated entries when the wire count is too large.
			if (20 < bHeroNumDefine)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
			}

			// Entries past bHeroNumDefine are left as they were.
			for (int i = 0; i < bHeroNumDefine; i++)
			{					
				iRet = astHeroDataDefine[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off on the caller's buffer before the header fields and
			// the nested HeroEasyData loads are read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroNumDefine);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// All 20 entries are read whatever bHeroNumDefine says, so load expects the full
			// fixed-size array and checks no count limit.
			for (int i = 0; i < 20; i++)
			{					
				iRet = astHeroDataDefine[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The map id prints in decimal, while the byte fields use two-digit hex.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapID]", "{0:d}", wMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNumDefine]", "0x{0:x2}", bHeroNumDefine);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (20 < bHeroNumDefine)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
			}

			for (int i = 0; i < bHeroNumDefine; i++)
			{					
				// A null entry is skipped along with its index line.
				if (null == astHeroDataDefine[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroDataDefine]",  i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent passes through unchanged; otherwise entries nest one level
				// deeper.
				if (0 > indent)
				{
					iRet = astHeroDataDefine[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astHeroDataDefine[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// No size information is defined for this type, so this always returns the error and
			// sizeInfo is not written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	};
}
