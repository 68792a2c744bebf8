/*
 * Serializes a daily-login record to and from byte buffers with the tsf4g_tdr_csharp buffer types
 * and renders it as text. The record is four scalars, three fixed arrays of five ints and a
 * trailing int, twenty 32-bit values in all. Each byte-array overload checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf, and hands it to the overload that takes that buffer type. pack,
 * unpack and load clamp the cut version the same way and keep one field order, so unpack reads
 * back what pack wrote.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	
	public class VipDailyLoginData : tsf4g_csharp_interface
	{
		
		/// <summary>
		/// Both bounds are 1, so every cutVer ends up as 1 after the clamp: 0 becomes 1, and
		/// anything above 1 is cut down to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Unsigned, so it goes through writeUInt32 and readUInt32 while the other scalars use the
		/// Int32 calls; visualize still prints it with the decimal format.
		/// </summary>
		public uint dwConDays;
		public int iMoney;
		public int iExp;
		public int iHeart;
		public int[] Item;
		public int[] Level;
		public int[] Limit;
		public int iIsOpen;
		
		public VipDailyLoginData()
		{
			// Each loop in pack, unpack, load and visualize runs over exactly five elements. These
			// arrays must therefore stay non-null with at least that length: a shorter array
			// assigned later throws at its first missing index, and elements past index 4 are
			// never written, read or printed.
			this.Item = new int[((int)(5))];
			Level = new int[((int)(5))];
			Limit = new int[((int)(5))];
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Same checks as the other overloads: a null or empty array, or a size above its length,
		/// fails before writing. buffer and usedSize are replaced only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			// Wire order is dwConDays, iMoney, iExp, iHeart, the five Item, five Level and five
			// Limit values, then iIsOpen. unpack and load depend on exactly this order.
			iRet = destBuf.writeUInt32(dwConDays);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iMoney);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iExp);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iHeart);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			{
				// Arrays are written element by element in index order, all of Item before any of
				// Level. A failure partway through leaves the earlier values already in destBuf.
				int i_Item = 0;
				for (; (i_Item < 5); i_Item = (i_Item + 1))
				{
					iRet = destBuf.writeInt32(this.Item[i_Item]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Level = 0;
				for (; (i_Level < 5); i_Level = (i_Level + 1))
				{
					iRet = destBuf.writeInt32(Level[i_Level]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Limit = 0;
				for (; (i_Limit < 5); i_Limit = (i_Limit + 1))
				{
					iRet = destBuf.writeInt32(Limit[i_Limit]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			// iIsOpen is the twentieth and last value written.
			iRet = destBuf.writeInt32(iIsOpen);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is written whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			// After the clamp above, cutVer is 1 whatever was passed, so it is compared here
			// against a BASEVERSION of 1.
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			iRet = srcBuf.readUInt32(ref dwConDays);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iMoney);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iExp);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iHeart);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			{
				int i_Item = 0;
				for (; (i_Item < 5); i_Item = (i_Item + 1))
				{
					// Elements are read through ref straight into the existing arrays, so no array
					// is reallocated. If a read fails early, the fields and elements not yet
					// reached keep their previous values.
					iRet = srcBuf.readInt32(ref this.Item[i_Item]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Level = 0;
				for (; (i_Level < 5); i_Level = (i_Level + 1))
				{
					iRet = srcBuf.readInt32(ref this.Level[i_Level]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Limit = 0;
				for (; (i_Limit < 5); i_Limit = (i_Limit + 1))
				{
					iRet = srcBuf.readInt32(ref this.Limit[i_Limit]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			iRet = srcBuf.readInt32(ref iIsOpen);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			// Same length checks as unpack. usedSize is again set even when load fails.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this call, load repeats unpack step for step. The call changes the
			// caller's srcBuf and is not undone before returning.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			// Fields are read in the same order pack writes them; changing one list without the
			// others misaligns every later value.
			iRet = srcBuf.readUInt32(ref dwConDays);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iMoney);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iExp);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iHeart);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			{
				int i_Item = 0;
				for (; (i_Item < 5); i_Item = (i_Item + 1))
				{
					iRet = srcBuf.readInt32(ref this.Item[i_Item]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Level = 0;
				for (; (i_Level < 5); i_Level = (i_Level + 1))
				{
					iRet = srcBuf.readInt32(ref this.Level[i_Level]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			{
				int i_Limit = 0;
				for (; (i_Limit < 5); i_Limit = (i_Limit + 1))
				{
					iRet = srcBuf.readInt32(ref this.Limit[i_Limit]);
					if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
					{
						return iRet;
					}
				}
			}
			iRet = srcBuf.readInt32(ref iIsOpen);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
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
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Scalars are printed one per call with a bracketed name and decimal format, in the
			// same order as the wire layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConDays]", "{0:d}", dwConDays);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]", "{0:d}", iExp);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "{0:d}", iHeart);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// Each array prints a printArray header for five elements, then each element with a
			// leading space, then the separator once. For Item {1,2,3,4,5}, " 1 2 3 4 5" follows
			// the header.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Item]", 5);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			int i_Item = 0;
			for (; (i_Item < 5); i_Item = (i_Item + 1))
			{
				iRet = destBuf.sprintf(" {0:d}", this.Item[i_Item]);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
			}
			// The per-element sprintf calls add no separator, so it is appended once here after
			// the last element.
			iRet = destBuf.sprintf("{0}", separator);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Level]", 5);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			int i_Level = 0;
			for (; (i_Level < 5); i_Level = (i_Level + 1))
			{
				iRet = destBuf.sprintf(" {0:d}", Level[i_Level]);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Limit]", 5);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			int i_Limit = 0;
			for (; (i_Limit < 5); i_Limit = (i_Limit + 1))
			{
				iRet = destBuf.sprintf(" {0:d}", Limit[i_Limit]);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// iIsOpen is printed last, and any error from an earlier array or field has already
			// returned.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsOpen]", "{0:d}", iIsOpen);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		// dummy function
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only checks for an empty array and for size above its length before wrapping the
			// array in a TdrReadBuf.
			if ((0 == buffer.GetLength(0) 
						|| (size > buffer.GetLength(0))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf ckBuf = new TdrReadBuf(ref buffer,  size);
			TdrError.ErrorType iRet = getSizeInfo((TdrReadBuf)(ckBuf), ref sizeInfo);
			return iRet;
		}
		// dummy function
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error without reading srcBuf or touching sizeInfo, so callers get no
			// size from either overload.
			return TdrError.ErrorType.TDR_ERR_GETSIZEINFO_UNKNOWN_METALIB_VERSION;
		}
	}
}
