/*
 * Holds one troop movement record and serializes it field by field in a fixed order: model,
 * arrival and start times, start and target positions, shown troop id, state, progress, city id,
 * index and param. pack writes that sequence, while unpack and load read it back in the identical
 * order. A change to the order or width of any field must therefore be made in all three methods,
 * or the bytes will be misread. The two PosData positions are handed the same buffer and version
 * through their own pack, unpack or load. Every step returns at the first non-success code, so a
 * failure can leave a partly written buffer or a partly overwritten record.
 */
using tsf4g_tdr_csharp;
using PkgCS;

namespace PkgCS
{
	public class SendTroopsData : tsf4g_csharp_interface
	{
		//定义成员字段
		public ushort wTroopModel; /* 类型是: TROOPMODEL * 行军类型 */ 
		public uint dwOverTime; /* 类型是: TIMESEC * 到达目的地时间戳 */ 
		public uint dwStartTime; /* 类型是: TIMESEC * 开始时刻戳 */ 
		public PosData stStartPos; /* 类型是: PosData * 出发地坐标 */ 
		public PosData stOverPos; /* 类型是: PosData * 目标点坐标 */ 
		/// <summary>
		/// The only signed scalar in the record; it goes through writeInt32 and readInt32, while
		/// the other integers use the unsigned calls.
		/// </summary>
		public int iShowTroopUID; /* 类型是: int * 玩家显示在地图上的部队，如：采集森林，则部队唯一id是随机的，部队UID是玩家UID */ 
		public byte bTroopState; /* 类型是: TROOPACTION * 部队状态：进行(ACTION_NONE)、采集(ACTION_COLLECT) */ 
		public byte bTroopProgress; /* 类型是: TROOPACTION_PROGRESS * 只有在采集的时候才有效 */ 
		public ushort wCityUID; /* 类型是: CITYUID_TYPE * 部队所属主城uid */ 
		public byte bIndex; /* 类型是: ARMYACTION_INFO_IDX * 对应的ArmyActionInfo下标 */ 
		public byte bParam; /* 类型是: ARMYACTION_PARAM_IDX * 对应的Param kv对下标 */ 

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public SendTroopsData()
		{
			// Both positions are allocated up front because pack, unpack, load and visualize call
			// into them without checking for null.
			stStartPos = new PosData();
			stOverPos = new PosData();
			
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
		
			// Scalars are zeroed in declaration order. If either position's construct fails, the
			// method returns early, and the fields after it keep their previous values.
			wTroopModel = (ushort)0;
			dwOverTime = (uint)0;
			dwStartTime = (uint)0;
			iRet = stStartPos.construct();
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			iRet = stOverPos.construct();
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			iShowTroopUID = (int)0;
			bTroopState = (byte)0;
			bTroopProgress = (byte)0;
			wCityUID = (ushort)0;
			bIndex = (byte)0;
			bParam = (byte)0;
			return iRet;
		}
		

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			// Same argument check as the message wrapper: a null or empty array, or a size beyond
			// its length, gives TDR_ERR_USER_INVALID_PARAM before any buffer is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			iRet = pack( ref destBuf, cutVer );
			// The caller's array reference and usedSize are updated only when every field was
			// written.
			if (TdrError.ErrorType.TDR_ERR_SUCCESS == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			// Version 0 and any version above CURRVERSION both become CURRVERSION, which is 1, so
			// the version passed on to both positions is always 1.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			// The layout starts here. By their widths, the scalar fields take 2+4+4+4+1+1+2+1+1 =
			// 20 bytes, plus whatever the two PosData records write between dwStartTime and
			// iShowTroopUID.
			iRet = destBuf.writeUInt16( wTroopModel );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32( dwOverTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32( dwStartTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// The start position must come before the target position, matching the order used in
			// unpack, load and visualize.
			iRet = stStartPos.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = stOverPos.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32( iShowTroopUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// The state, progress, index and param fields each occupy a single byte, written with
			// writeUInt8.
			iRet = destBuf.writeUInt8( bTroopState );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8( bTroopProgress );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt16( wCityUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8( bIndex );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8( bParam );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = unpack(ref srcBuf, cutVer);

			// usedSize is assigned even on failure, unlike pack, which leaves it untouched on
			// failure.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			// Fields are read straight into this object. If a read fails partway, the fields
			// before it already hold new values and the ones after keep their old ones.
			iRet = srcBuf.readUInt16( ref wTroopModel );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref dwOverTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref dwStartTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// Positions are unpacked into the existing PosData objects, so the constructor's
			// allocation is what keeps these calls from failing on null.
			iRet = stStartPos.unpack(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = stOverPos.unpack(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref iShowTroopUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bTroopState );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bTroopProgress );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16( ref wCityUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bIndex );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bParam );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader setting is changed before the version check, so it stays changed on the
			// caller's reader even when this call returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
			}
		
			iRet = srcBuf.readUInt16( ref wTroopModel );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref dwOverTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref dwStartTime );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// The nested records are read with load rather than unpack, so the whole record is
			// read through the same path.
			iRet = stStartPos.load(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = stOverPos.load(ref srcBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref iShowTroopUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bTroopState );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bTroopProgress );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16( ref wCityUID );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bIndex );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8( ref bParam );
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
			
			// Wide integer fields are printed in decimal; the byte fields further down are printed
			// in hex.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTroopModel]", "{0:d}", wTroopModel);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOverTime]", "{0:d}", dwOverTime);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartTime]", "{0:d}", dwStartTime);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// Each position gets a header line at the current indent, and then its own fields are
			// printed beneath it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStartPos]", true);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged, and a non-negative one is deepened by
			// one: indent 2 gives the position 3, while indent -1 gives it -1.
			if (0 > indent)
			{
				iRet = stStartPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stStartPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOverPos]", true);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stOverPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stOverPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShowTroopUID]", "{0:d}", iShowTroopUID);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			// Byte fields are printed as two hex digits with a 0x prefix: a state of 5 prints as
			// 0x05, and 200 prints as 0xc8.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopState]", "0x{0:x2}", bTroopState);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopProgress]", "0x{0:x2}", bTroopProgress);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCityUID]", "{0:d}", wCityUID);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIndex]", "0x{0:x2}", bIndex);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bParam]", "0x{0:x2}", bParam);
			if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_UTIL_NOT_SUPPORTED without reading the buffer, so the
			// byte-array overload above builds a reader only to get this result.
			return TdrError.ErrorType.TDR_ERR_UTIL_NOT_SUPPORTED;
		}
	}
}
