/*
 * Serializes a configuration record of integers, floats and two nested arrays (hire entries and
 * VIP free-time entries) to and from TDR buffers, and renders it as labelled text. The pack and
 * unpack methods handle the same fields in the same order, writing or reading only the first
 * wHireNum hire entries. The load method reads the same sequence but calls disableEndian on the
 * read buffer first and always reads all three hire entries. The byte-array overloads check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overload. Changing the
 * field order in any one path breaks its round trip with the others.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	// Defines a Metalib Struct.
	public class CityConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills both arrays with fresh objects so that every slot the pack, unpack, load and
		/// visualize methods touch is non-null. The sizes 3 and 21 must match the literal bounds
		/// used in those loops.
		/// </summary>
		public CityConfig ()
		{
			astHireList = new HireConfig[3]; 
			for (int i0 = 0; i0 < 3; ++i0)
			{
				astHireList[i0] = new HireConfig();
			}
			astVipFreeTime = new VipTimeConfig[21]; 
			for (int i0 = 0; i0 < 21; ++i0)
			{
				astVipFreeTime[i0] = new VipTimeConfig();
			}
		}
		
		/// <summary>
		/// Returns success without resetting any field, so values from an earlier unpack or load
		/// remain.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Every path clamps cutVer to CURRVERSION when it is 0 or above it. With both constants at
		/// 1, each cutVer becomes 1, so the version-too-low branch is not taken.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
	
	
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. The array and usedSize
		/// are written back only on success, so after a failure usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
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
		
		
		
		/// <summary>
		/// Writes every field in declaration order and stops at the first failing write, returning
		/// that error code. Anything already written stays in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
						
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TOO_LOW;
			}
						
	
			iRet = destBuf.writeUInt32(this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(this.wVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwOreHavrestTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(this.wHireNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count has already been written when this check runs. A value above 3 is rejected
			// before any index past the array of three is used.
			if (3<this.wHireNum)
			{
				return TdrError.ErrorType.TDR_ERR_USER_BUFFER_FOR_LESS;
			} 
			// Only wHireNum entries are written, so the packed size varies. For example, wHireNum
			// = 2 writes entries 0 and 1 and leaves out entry 2.
			for (int i0=0; i0< (this.wHireNum); ++i0)
			{
				iRet = astHireList[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	
			iRet = destBuf.writeFloat(this.fRatioDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(this.fRatioForging);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(this.fRatioWood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(this.fRatioIron);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(this.fRatioCrystal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat(this.fRatioFood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// All 21 VIP entries are written regardless of any count field.
			for (int i0=0; i0< (21); ++i0)
			{
				iRet = astVipFreeTime[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	
			iRet = destBuf.writeFloat(this.fRatioCancel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwMoveCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwWoodLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwIronLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwCrystalLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwFarmLandLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		
		/// <summary>
		/// usedSize is set from the read buffer whether or not unpacking succeeds. After a failure
		/// it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		
		/// <summary>
		/// Reads fields in the same order that pack writes them, so a stream from pack with the
		/// same version reads back into the same values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{		
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TOO_LOW;
			}
					
	
	    	iRet = srcBuf.readUInt32(ref this.dwID);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt16(ref this.wVipLv);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwOreHavrestTime);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt16(ref this.wHireNum);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
	    	// wHireNum comes from the incoming data, so it is bounded here before it is used to
	    	// index the three-slot array.
	    	if (3<this.wHireNum)
			{
				return TdrError.ErrorType.TDR_ERR_USER_BUFFER_FOR_LESS;
			}
			// Entries at or beyond wHireNum are not read and keep whatever they held before this
			// call.
			for (int i0=0; i0< (this.wHireNum); ++i0)
			{
				iRet = astHireList[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioDiamond);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioForging);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioWood);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioIron);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioCrystal);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioFood);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for (int i0=0; i0< (21); ++i0)
			{
				iRet = astVipFreeTime[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	    	iRet = srcBuf.readFloat(ref this.fRatioCancel);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwMoveCost);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwWoodLoadScale);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwIronLoadScale);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwCrystalLoadScale);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	    	iRet = srcBuf.readUInt32(ref this.dwFarmLandLoadScale);
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
	
		/// <summary>
		/// Same parameter checks as unpack, and usedSize is set even when loading fails.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{				
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before any read. This is the only difference in setup from
			// unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TOO_LOW;
			}
			
	
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref this.wVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwOreHavrestTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref this.wHireNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Unlike pack and unpack, all three hire entries are read whatever wHireNum says, and
			// wHireNum is not range-checked. A record with wHireNum = 1 still carries three
			// HireConfig records in this layout.
			for (int i0=0; i0< (3); ++i0)
			{
				iRet = astHireList[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readFloat(ref this.fRatioDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fRatioForging);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fRatioWood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fRatioIron);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fRatioCrystal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref this.fRatioFood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// All 21 VIP entries are read, matching pack and unpack.
			for (int i0=0; i0< (21); ++i0)
			{
				iRet = astVipFreeTime[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readFloat(ref this.fRatioCancel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwMoveCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwWoodLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwIronLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwCrystalLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwFarmLandLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}

		/// <summary>
		/// Collects the text in a fresh TdrVisualBuf. Whatever text was produced is copied to
		/// buffer even when an error code is returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		
		/// <summary>
		/// Prints each field with its bracketed name. Integers use format "{0:d}" and floats use
		/// "{0:g}". Output stops at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVipLv]", "{0:d}", this.wVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOreHavrestTime]", "{0:d}", this.dwOreHavrestTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHireNum]", "{0:d}", this.wHireNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Uses the same cap of 3 as pack and unpack. A larger count returns an error after the
			// fields above have already been printed.
			if (3<this.wHireNum)
			{
				return TdrError.ErrorType.TDR_ERR_USER_BUFFER_FOR_LESS;
			}
	
			// Null slots are skipped. The constructor fills every slot, but the array is public
			// and its elements can be replaced.
			for (int i0=0; i0<this.wHireNum; ++i0)
			{
				if (null == astHireList[i0])
				{
					continue;
				}
				// Prints a header line carrying the element index before the element's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHireList]", i0, true);
	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed to nested entries unchanged, while a non-negative
				// one is increased by one. For example, indent 0 prints nested fields at level 1,
				// and indent -1 keeps them at -1.
				if (0 > indent)
				{
					iRet = astHireList[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astHireList[i0].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioDiamond]", "{0:g}", this.fRatioDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioForging]", "{0:g}", this.fRatioForging);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioWood]", "{0:g}", this.fRatioWood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioIron]", "{0:g}", this.fRatioIron);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioCrystal]", "{0:g}", this.fRatioCrystal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioFood]", "{0:g}", this.fRatioFood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Prints all 21 VIP entries, each under an index header, with the same indent rule as
			// the hire entries.
			for (int i0=0; i0<21; ++i0)
			{
				if (null == astVipFreeTime[i0])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astVipFreeTime]", i0, true);
	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astVipFreeTime[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astVipFreeTime[i0].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRatioCancel]", "{0:g}", this.fRatioCancel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoveCost]", "{0:d}", this.dwMoveCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWoodLoadScale]", "{0:d}", this.dwWoodLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIronLoadScale]", "{0:d}", this.dwIronLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrystalLoadScale]", "{0:d}", this.dwCrystalLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFarmLandLoadScale]", "{0:d}", this.dwFarmLandLoadScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		}
		
	
		
		/// <summary>
		/// Rejects an empty array or a size larger than the array, then passes the result of the
		/// TdrReadBuf overload straight through.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		
		/// <summary>
		/// Always returns the struct-no-match error and leaves sizeInfo unchanged, so no size can
		/// be read from a buffer for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_METALIB_STRUCT_NOMATCH;
		}
	
	
	
	
	
		/// <summary>
		/// The declaration order of these fields matches the order in which they are written and
		/// read.
		/// </summary>
		public uint dwID;
		public ushort wVipLv;
		public uint dwOreHavrestTime;
		/// <summary>
		/// Number of leading astHireList entries that pack, unpack and visualize process. Those
		/// paths reject values above 3.
		/// </summary>
		public ushort wHireNum;
		/// <summary>
		/// Fixed at three elements by the constructor. pack and unpack index it up to wHireNum, and
		/// load always uses all three.
		/// </summary>
		public HireConfig[] astHireList;
		public float fRatioDiamond;
		public float fRatioForging;
		public float fRatioWood;
		public float fRatioIron;
		public float fRatioCrystal;
		public float fRatioFood;
		/// <summary>
		/// Fixed at 21 elements, and every path processes all of them.
		/// </summary>
		public VipTimeConfig[] astVipFreeTime;
		public float fRatioCancel;
		public uint dwMoveCost;
		public uint dwWoodLoadScale;
		public uint dwIronLoadScale;
		public uint dwCrystalLoadScale;
		public uint dwFarmLandLoadScale;
	}
}
