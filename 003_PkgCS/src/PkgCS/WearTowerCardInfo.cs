
/*
 * Holds seven numeric fields of a battle card entry and moves them between TDR binary buffers and
 * indented text. The byte[] overloads validate the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads. pack, unpack and load walk the fields in the
 * same order and gate dwEquipmentCombat on version 71, so a writer and a reader agree on the bytes
 * only if they use the same cut version. visualize prints every field whatever version the data
 * came from.
 */
namespace PkgCS
{
	/// <summary>
	/// 元数据描述:
	///     <struct name="WearTowerCardInfo" desc="出战卡片信息" version="71">
	///     <entry name="wCardID" type="ushort" desc="卡片ID"/>
	///     <entry name="wCardLevel" type="ushort" desc="卡片级别"/>
	///     <entry name="bCardStar" type="uint8" desc="卡片星级"/>
	///     <entry name="wCardStrengLevel" type="ushort" desc="卡片强化级别"/>
	///     <entry name="wBuildCount" type="ushort" desc="卡片建造次数"/>
	///     <entry name="iTowerCombatScale" type="int32" desc="卡片战斗力"/>
	///     <entry name="dwEquipmentCombat" type="uint32" desc="技师装备战斗力" version="71" />
	///     </struct>
	/// </summary>
    public class WearTowerCardInfo: tsf4g_csharp_interface
	{
        /// <summary>
        /// Wire widths follow the types: wCardID and wCardLevel take 2 bytes each, bCardStar 1,
        /// wCardStrengLevel and wBuildCount 2 each, iTowerCombatScale 4 signed, and
        /// dwEquipmentCombat 4 unsigned.
        /// </summary>
        public ushort wCardID;
        public ushort wCardLevel;
        public byte bCardStar;
        public ushort wCardStrengLevel;
        public ushort wBuildCount;
        public int iTowerCombatScale;
        public uint dwEquipmentCombat;
        public WearTowerCardInfo()
		{
		}

		/// <summary>
		/// Changes no field and returns the enum value 0; a reused instance keeps its previous
		/// values until the next unpack or load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_PARAMETER_IN_FUNC for a null or empty array, or when size is
		/// larger than the array; a size of 0 is not rejected here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);	

			ret = pack(ref srcBuf,cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and usedSize are updated only on success; after a failure usedSize
				// keeps the caller's value.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above 71 is treated as 71, so a caller passing 0 always gets the
			// full layout including dwEquipmentCombat.
			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			// Each field is written straight after the previous one, in declaration order, so the
			// single-byte bCardStar is followed directly by the 2-byte wCardStrengLevel. The first
			// failing write returns, so the later fields stay unwritten.
			ret = destBuf.writeUInt16(wCardID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt16(wCardLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt8(bCardStar);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt16(wCardStrengLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt16(wBuildCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeInt32(iTowerCombatScale);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Base layout is 2+2+1+2+2+4 = 13 bytes. With cutVer 50 the packed record is 13 bytes,
			// and with 71 or 0 dwEquipmentCombat adds 4, giving 17.
			if(VERSION_dwEquipmentCombat <= cutVer)
			{
				ret = destBuf.writeUInt32(dwEquipmentCombat);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;

			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	
			tsf4g_tdr_csharp.TdrError.ErrorType ret;

			ret = unpack(ref srcBuf,cutVer);

			// usedSize is assigned whether or not unpack succeeded, unlike the pack wrapper, so
			// callers must check ret before trusting it.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			// The read order must mirror pack exactly; swapping two reads shifts every later
			// field, because the format has no field tags.
			ret = srcBuf.readUInt16(ref wCardID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wCardLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bCardStar);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wCardStrengLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wBuildCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readInt32(ref iTowerCombatScale);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Data cut below version 71 carries no dwEquipmentCombat, so 13 bytes are consumed and
			// the field is forced to 0 instead of keeping a value from an earlier decode.
			if(VERSION_dwEquipmentCombat <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwEquipmentCombat);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
				}
			else
			{
				dwEquipmentCombat = 0 ;
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	
			tsf4g_tdr_csharp.TdrError.ErrorType ret;

			ret = load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This differs from unpack only in this call on srcBuf before any read; the field
			// order, the version clamp and the zeroing of dwEquipmentCombat are the same.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			ret = srcBuf.readUInt16(ref wCardID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wCardLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bCardStar);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wCardStrengLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt16(ref wBuildCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readInt32(ref iTowerCombatScale);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if(VERSION_dwEquipmentCombat <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwEquipmentCombat);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
				}
			else
			{
				dwEquipmentCombat = 0 ;
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			ret = visualize(ref destBuf,indent,separator);
			// getVisualBuf is called even after an error, so the returned string may end at the
			// field whose print failed.
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf ,int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Unsigned 16-bit fields and iTowerCombatScale print in decimal, so a negative combat
			// scale such as -3 prints as -3. bCardStar prints in hex, so 5 appears as 0x05.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[wCardID]" , "{0:d}", wCardID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[wCardLevel]" , "{0:d}", wCardLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[bCardStar]" , "0x{0:x2}", bCardStar);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[wCardStrengLevel]" , "{0:d}", wCardStrengLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[wBuildCount]" , "{0:d}", wBuildCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[iTowerCombatScale]" , "{0:d}", iTowerCombatScale);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// dwEquipmentCombat is printed even for data decoded below version 71, where it shows
			// the 0 set by unpack or load.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[dwEquipmentCombat]" , "{0:d}", dwEquipmentCombat);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  byte[] buffer, int size, ref uint sizeInfo)
		{
			// With no null check, a null buffer makes GetLength throw NullReferenceException
			// rather than produce TDR_ERR_INVALID_PARAMETER_IN_FUNC.
			if (buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	

			ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_FUNCTION_NOT_IMPLEMENT;
		}


        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that the serializers accept, and
        /// VERSION_dwEquipmentCombat marks where the 4-byte field starts. Adding a field means
        /// raising CURRVERSION and adding the matching gate in pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 71; 
		public static readonly uint VERSION_dwEquipmentCombat = 71; 

	}
}
