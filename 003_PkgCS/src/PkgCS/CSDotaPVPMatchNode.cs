/*
 * Holds one match node's stage, tower, card, hero and level data and converts it to and from bytes
 * through the tsf4g TDR runtime, or to readable text. The constructor fills every fixed-capacity
 * array with instances, so later calls can index slots directly. pack and unpack move fields in
 * one fixed order: stage level, tower count and towers, tower-card count and cards, hero data,
 * level, then the assist-card count and cards only when cutVer is at least 198. Each nested
 * element is handled by its own method with the same cutVer. load reads every array slot whatever
 * the counts say, and visualize prints only the counted entries.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class CSDotaPVPMatchNode : tsf4g_csharp_interface
	{

		/// <summary>
		/// Oldest version the methods accept; a cutVer below it, after clamping, returns
		/// TDR_ERR_LOW_VERSION_VALUE_FOR_VERSION_INDICATOR.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		/// <summary>
		/// Newest layout; pack, unpack and load replace a cutVer of 0 or above this value with it.
		/// </summary>
		public static readonly uint CURRVERSION = 198u;

		/// <summary>
		/// Version from which the assist-card count and array are in the stream; it equals
		/// CURRVERSION, so any cutVer from 1 to 197 leaves both out.
		/// </summary>
		public static readonly uint VERSION_wMapAssistTowerCardCount = 198u;

		public static readonly uint VERSION_astMapAssistTowerCard = 198u;

		public ushort wStageLevel;

		/// <summary>
		/// Number of leading astMapTowerDatas entries that pack, unpack and visualize process;
		/// above 50 those methods return TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE.
		/// </summary>
		public ushort wMapTowerCnt;

		public DotaPVPMapTowerData[] astMapTowerDatas;

		/// <summary>
		/// Used entries of astMapTowerCard, limited to 4 by the same overflow check.
		/// </summary>
		public ushort wMapTowerCardCount;

		public CardItem[] astMapTowerCard;

		public CSDotaPVPMapHeroData stMapHeroData;

		public uint dwLevel;

		/// <summary>
		/// Used entries of astMapAssistTowerCard, limited to 32; unpack and load set it to 0 when
		/// cutVer is below 198.
		/// </summary>
		public ushort wMapAssistTowerCardCount;

		public CardItem[] astMapAssistTowerCard;

		public CSDotaPVPMatchNode()
		{
			// Slots are created up front because pack, unpack and load call methods on them
			// without null checks; the sizes 50, 4 and 32 must stay equal to the limits and loop
			// bounds in the other methods.
			astMapTowerDatas = new DotaPVPMapTowerData[50];
			for( int i=0; i<50; i++ )
			{
				astMapTowerDatas[i] = new DotaPVPMapTowerData();
			}
			astMapTowerCard = new CardItem[4];
			for( int i=0; i<4; i++ )
			{
				astMapTowerCard[i] = new CardItem();
			}
			stMapHeroData = new CSDotaPVPMapHeroData();
			astMapAssistTowerCard = new CardItem[32];
			for( int i=0; i<32; i++ )
			{
				astMapAssistTowerCard[i] = new CardItem();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty buffer or a size larger than the array. Only on success are
		/// buffer replaced by destBuf.getBeginPtr() and usedSize set, so on error the caller keeps
		/// its old values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamping example: cutVer 0 or 500 becomes 198 and includes the assist fields, while
			// cutVer 150 is kept and stops the output after dwLevel.
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_VALUE_FOR_VERSION_INDICATOR;
			}

			// This write order is the wire format and unpack reads in the same order, so a change
			// to one needs the same change to the other.
			ret = destBuf.writeUInt16(wStageLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt16(wMapTowerCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			// The count is already written when this check runs, so an error here leaves partial
			// output in destBuf. Otherwise only the first count elements are packed; a count of 3
			// writes three tower records.
			if(50<wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCnt; ++i)
			{
				ret = astMapTowerDatas[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = destBuf.writeUInt16(wMapTowerCardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			if(4<wMapTowerCardCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCardCount; ++i)
			{
				ret = astMapTowerCard[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = stMapHeroData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt32(dwLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			// Both assist blocks use the same version constant, so the count and its cards are
			// always written together or both left out.
			if(VERSION_wMapAssistTowerCardCount<=cutVer)
			{
				ret = destBuf.writeUInt16(wMapAssistTowerCardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
				{
					return ret;
				}
			}

			if(VERSION_astMapAssistTowerCard<=cutVer)
			{
				if(32<wMapAssistTowerCardCount)
				{
					return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
				}
				for (int i=0; i<wMapAssistTowerCardCount; ++i)
				{
					ret = astMapAssistTowerCard[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			return ret;
		}


		/// <summary>
		/// Unlike pack, this sets usedSize even when unpack fails, to the number of bytes read
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_VALUE_FOR_VERSION_INDICATOR;
			}

			ret = srcBuf.readUInt16(ref wStageLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref wMapTowerCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			// The count comes from the input, so it is checked before it indexes the 50-slot
			// array; a value of 51 returns the overflow error instead of throwing an index
			// exception.
			if(50<wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCnt; ++i)
			{
				ret = astMapTowerDatas[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = srcBuf.readUInt16(ref wMapTowerCardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			if(4<wMapTowerCardCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCardCount; ++i)
			{
				ret = astMapTowerCard[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = stMapHeroData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref dwLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			if(VERSION_wMapAssistTowerCardCount<=cutVer)
			{
				ret = srcBuf.readUInt16(ref wMapAssistTowerCardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
				{
					return ret;
				}
			}
			else
			{
				// Older streams carry no count; resetting it keeps visualize and a later pack from
				// using a stale value.
				wMapAssistTowerCardCount = 0;
			}

			if(VERSION_astMapAssistTowerCard<=cutVer)
			{
				if(32<wMapAssistTowerCardCount)
				{
					return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
				} 
				for (int i = 0; i < wMapAssistTowerCardCount; ++i)
				{
					ret = astMapAssistTowerCard[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}
			else
			{
				// Because both version constants are 198, this branch only runs after the count
				// was set to 0 above, so the loop calls construct on no elements.
				if(32<wMapAssistTowerCardCount)
				{
					return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
				}
				for (int i = 0; i < wMapAssistTowerCardCount; ++i)
				{
					ret = astMapAssistTowerCard[i].construct();
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			return ret;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}


		/// <summary>
		/// Reads a fixed-size layout: all 50 tower slots, 4 card slots and, from version 198, all
		/// 32 assist slots, whatever the counts hold, and the counts are not checked against the
		/// limits. The input must therefore contain every slot.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the read buffer before any field is read, so every read below uses the
			// buffer's non-endian setting.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_VALUE_FOR_VERSION_INDICATOR;
			}

			ret = srcBuf.readUInt16(ref wStageLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref wMapTowerCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			for (int i=0; i<50; ++i)
			{
				ret = astMapTowerDatas[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = srcBuf.readUInt16(ref wMapTowerCardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			for (int i=0; i<4; ++i)
			{
				ret = astMapTowerCard[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = stMapHeroData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref dwLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			if(VERSION_wMapAssistTowerCardCount<=cutVer)
			{
				ret = srcBuf.readUInt16(ref wMapAssistTowerCardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
				{
					return ret;
				}
			}
			else
			{
				wMapAssistTowerCardCount = 0;
			}

			if(VERSION_astMapAssistTowerCard<=cutVer)
			{
				for (int i=0; i<32; ++i)
				{
					ret = astMapAssistTowerCard[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}
			else
			{
				// For versions before 198, every assist slot is reset with construct instead of
				// being read, and the count was already set to 0.
				for (int i=0; i<32; ++i)
				{
					ret = astMapAssistTowerCard[i].construct();
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}
			return ret;
		}


		/// <summary>
		/// Assigns the text collected so far to buffer even when visualize returns an error, so the
		/// caller may get partial output.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageLevel]", "{0:d}", wStageLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCnt]", "{0:d}", wMapTowerCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			// The count is printed before this check, so an out-of-range count still appears in
			// the text before the error returns.
			if(50<wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCnt; ++i)
			{
				if( null==astMapTowerDatas[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerDatas]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed to nested elements unchanged, while a non-negative
				// one grows by one per level, so indent 0 prints tower fields at level 1.
				if (0 > indent)
				{
					ret = astMapTowerDatas[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astMapTowerDatas[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCardCount]", "{0:d}", wMapTowerCardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			if(4<wMapTowerCardCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapTowerCardCount; ++i)
			{
				if( null==astMapTowerCard[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerCard]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = astMapTowerCard[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astMapTowerCard[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The hero data is always printed, with no count or null check, because it is a single
			// element made by the constructor.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapHeroData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			if(0>indent)
			{
				ret = stMapHeroData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMapHeroData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapAssistTowerCardCount]", "{0:d}", wMapAssistTowerCardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}

			// Prints only the counted assist cards; slots beyond the count are skipped even though
			// load fills all 32 of them.
			if(32<wMapAssistTowerCardCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_ARRAY_SIZE;
			}
			for (int i=0; i<wMapAssistTowerCardCount; ++i)
			{
				if( null==astMapAssistTowerCard[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapAssistTowerCard]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = astMapAssistTowerCard[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astMapAssistTowerCard[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}


		/// <summary>
		/// Applies the same buffer and size checks as the other wrappers before passing a new read
		/// buffer to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERROR_NOT_IMPLEMENTED;
		}
	}
}
