/*
 * Holds one drop award record: an id, a type byte, an item count and a fixed array of 300 DropItem
 * slots. pack and unpack write or read the header, then delegate each of the first dwItemCount
 * slots to DropItem. load reads the header and then all 300 slots regardless of the count.
 * visualize prints the header and then each counted item one indent level deeper. The versioning
 * and wrapper pattern match DropItem.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
{
	public class ResDropAward: tsf4g_csharp_interface
	{

		public uint  dwId;	/* 0 <= x */
		public Byte  bDropType;
		/// <summary>
		/// Tells how many leading entries of astItemList count. pack, unpack and visualize reject
		/// values above 300.
		/// </summary>
		public uint  dwItemCount;	/* 0 <= x */
		/// <summary>
		/// Always 300 entries long, and each slot is filled by the constructor. Entries at or
		/// beyond dwItemCount stay in the array but are skipped by pack and unpack.
		/// </summary>
		public DropItem[] astItemList;



        /// <summary>
        /// Pre-creates every slot so that unpack and load can fill items in place without
        /// allocating.
        /// </summary>
        public ResDropAward()
        {
		astItemList = new DropItem[300];
	
        for (int i = 0; i < 300; i++)
        {
		astItemList[i] = new DropItem();
        }
        }

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			return terr;
		}



		/// <summary>
		/// buffer and usedSize are updated only when pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = pack(ref hostWriteBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}

			return terr;
		}


		/// <summary>
		/// With a dwItemCount of 2, this writes 4 + 1 + 4 bytes of header plus two 14-byte items,
		/// for 37 bytes in total.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;



			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			terr = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt8(bDropType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt32(dwItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// This check runs after the count has already been written. A count of 301 therefore
			// leaves 9 header bytes in the buffer before the error is returned.
			if(300 < dwItemCount)
			{
				return TdrError.ErrorType.TDR_ERR_GREAT_THEN_MAX_VALUE;
			}

			// The long cast keeps the comparison between an int and a uint well defined. Only the
			// first dwItemCount slots are written, in index order.
			for( int i = 0; i < (long)dwItemCount;i++)
			{
				terr = astItemList[i].pack(ref destBuf,cutVer );
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}


			return terr;
		}



		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = unpack(ref hostReadBuf, cutVer);

			usedSize = hostReadBuf.getUsedSize();

			return terr;
		}


		/// <summary>
		/// Mirrors pack: the header comes first, then exactly dwItemCount items go into the
		/// existing slots. Slots beyond the count keep whatever they held before.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			terr = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bDropType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// This rejects the count before any slot is touched, so the loop never indexes past
			// 299. dwItemCount itself still holds the rejected value.
			if(300 < dwItemCount)
			{
				return TdrError.ErrorType.TDR_ERR_GREAT_THEN_MAX_VALUE;
			}

			for( int i = 0; i < (long)dwItemCount;i++)
			{
				terr = astItemList[i].unpack(ref srcBuf,cutVer );
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}


			return terr;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = load(ref hostReadBuf, cutVer);

			usedSize = hostReadBuf.getUsedSize();

			return terr;
		}


		/// <summary>
		/// disableEndian is applied here, and each DropItem.load applies it again to the same
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();



			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;




			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER;
			}

			terr = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bDropType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// Unlike unpack, load reads all 300 slots and ignores dwItemCount. The input must
			// therefore hold 300 items after the header, which is 4200 bytes at 14 bytes each.
			for( int i = 0; i < 300;i++)
			{
				terr = astItemList[i].load(ref srcBuf,cutVer );
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}


			return terr;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hostVisualBuf = new TdrVisualBuf();

			TdrError.ErrorType terr = visualize(ref hostVisualBuf, indent, separator);

			buffer = hostVisualBuf.getVisualBuf(); 

			return terr;
		}


		/// <summary>
		/// Prints the header fields first. It stops with an error before printing any items if the
		/// count exceeds 300.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;






			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[bDropType]", "0x{0:x2}", bDropType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(	ref destBuf, indent, separator, "[dwItemCount]", "{0:d}", dwItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			if (300 < dwItemCount)
			{
				return TdrError.ErrorType.TDR_ERR_GREAT_THEN_MAX_VALUE;
			}
			for (int i = 0; i < dwItemCount; ++i)
			{
				// Skips a slot only if a caller has replaced it with null, since the constructor
				// fills every slot.
				if (null == astItemList[i])
				{
					continue;
				}
				// Writes an index heading such as [astItemList] 0 before the item's own fields.
				terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				// A negative indent is passed through unchanged. Otherwise each nested item is
				// indented one level deeper than this record.
				if (0 > indent)
				{
					terr = astItemList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terr = astItemList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			return terr;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, (int)size);

			TdrError.ErrorType terr = getSizeInfo(hostReadBuf, ref sizeInfo);

			return terr;
		}


		/// <summary>
		/// Always returns TDR_ERR_ERROR_TYPE_NOT_SUPPORT and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_ERROR_TYPE_NOT_SUPPORT;
		}

		/// <summary>
		/// Both versions are 1, so every accepted cutVer resolves to 1. That same value is then
		/// passed down to each DropItem.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;
	}

}
