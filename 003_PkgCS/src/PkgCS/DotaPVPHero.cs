/*
 * Holds a ranker-type byte, a UInt32 template id and two fixed 20-slot HeroEasyData arrays, each
 * paired with a byte count, and converts them to and from TDR buffers. The byte-array overloads of
 * pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to
 * the buffer overloads. Those overloads process the fields in declaration order and recurse into
 * each HeroEasyData. pack and unpack move only the first count entries of each array, while load
 * always reads all 20 slots. visualize renders the same fields as text, and construct resets the
 * defaults.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class DotaPVPHero : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bRankerType;
		public uint dwRobitHeroTempID;
		public byte bHeroNumCombat;
		public HeroEasyData[] astHeroDataCombat;
		public byte bHeroNumDefine;
		public HeroEasyData[] astHeroDataDefine;
		/// <summary>
		/// Both arrays are filled with 20 instances up front, so every index from 0 to 19 is
		/// non-null and later loops can index them without allocating.
		/// </summary>
		public DotaPVPHero()
		{
			astHeroDataCombat = new HeroEasyData[20];
			for (int i = 0; i < 20; ++i)
				astHeroDataCombat[i] = new HeroEasyData();
			astHeroDataDefine = new HeroEasyData[20];
			for (int i = 0; i < 20; ++i)
				astHeroDataDefine[i] = new HeroEasyData();
		}
		/// <summary>
		/// Sets bRankerType to 1 and the other scalars to 0, then constructs all 20 slots of each
		/// array, not just the counted ones. The first failing entry's error is returned, and later
		/// entries are left untouched.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			bRankerType = (byte)1;
			dwRobitHeroTempID = (uint)0;
			bHeroNumCombat = (byte)(0);
			for (int i=0; i<20;++i)
			{
				ret = astHeroDataCombat[i].construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			bHeroNumDefine = (byte)(0);
			for (int i=0; i<20;++i)
			{
				ret = astHeroDataDefine[i].construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		/// <summary>
		/// Returns -19 for a null or empty array, or for a size larger than its length. buffer and
		/// usedSize change only when packing succeeds, so on error usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if( ret == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means the current version; with both
			// constants at 1, any input ends up as 1 here.
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			ret = destBuf.writeUInt8( bRankerType);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt32( dwRobitHeroTempID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt8( bHeroNumCombat);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The count byte is already in the buffer when this bound is checked, so a count above
			// 20 returns -7 with the count written and no entries after it.
			if( 20 < bHeroNumCombat )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			// Only the first bHeroNumCombat entries are written and the rest are skipped, so the
			// reader must take the count before the entries.
			for (int i=0; i<bHeroNumCombat; ++i)
			{

				ret = astHeroDataCombat[i].pack(ref destBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			ret = destBuf.writeUInt8( bHeroNumDefine);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if( 20 < bHeroNumDefine )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			for (int i=0; i<bHeroNumDefine; ++i)
			{

				ret = astHeroDataDefine[i].pack(ref destBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even on failure, reporting how far reading got before it
		/// stopped.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			ret = srcBuf.readUInt8( ref bRankerType);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwRobitHeroTempID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bHeroNumCombat);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Checked before the loop so that a count above 20 in the input cannot index past the
			// 20-slot array. Slots at or past the count keep whatever they held before.
			if( 20 < bHeroNumCombat )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			
			for (int i=0; i<bHeroNumCombat; ++i)
			{

				ret = astHeroDataCombat[i].unpack(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			ret = srcBuf.readUInt8( ref bHeroNumDefine);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if( 20 < bHeroNumDefine )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			
			for (int i=0; i<bHeroNumDefine; ++i)
			{

				ret = astHeroDataDefine[i].unpack(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Calls disableEndian on the buffer before any read. Counts are read but neither bounded
		/// nor used to limit the loops, so all 20 slots of each array are read. For example, with
		/// bHeroNumCombat 3, slots 3 to 19 are still read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			ret = srcBuf.readUInt8( ref bRankerType);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32( ref dwRobitHeroTempID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt8( ref bHeroNumCombat);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			for (int i=0; i<20; ++i)
			{

				ret = astHeroDataCombat[i].load(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			ret = srcBuf.readUInt8( ref bHeroNumDefine);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			for (int i=0; i<20; ++i)
			{

				ret = astHeroDataDefine[i].load(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Bytes print as two-digit hex and the UInt32 prints in decimal. Each array entry gets an
		/// index header followed by its own fields.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankerType]","0x{0:x2}",  bRankerType );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRobitHeroTempID]","{0:d}",  dwRobitHeroTempID );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNumCombat]","0x{0:x2}",  bHeroNumCombat );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// This is the same 20 bound as in pack, checked after the count is printed, so -7
			// leaves a partial rendering in destBuf.
			if( 20 < bHeroNumCombat )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			
			for (int i=0; i<bHeroNumCombat; ++i)
			{
				// A null slot is skipped with no header, but later entries still print their own
				// index i.
				if (astHeroDataCombat[i] == null)
					continue;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroDataCombat]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent is passed through unchanged; otherwise nested entries go one
				// level deeper, so indent 2 gives entries at 3.
				if (indent < 0)
					ret = astHeroDataCombat[i].visualize(ref destBuf, indent, separator);
				else                       
					ret = astHeroDataCombat[i].visualize(ref destBuf, (indent + 1), separator);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNumDefine]","0x{0:x2}",  bHeroNumDefine );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if( 20 < bHeroNumDefine )
			{
				return (TdrError.ErrorType)(-7); 
			} 
			
			for (int i=0; i<bHeroNumDefine; ++i)
			{
				if (astHeroDataDefine[i] == null)
					continue;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroDataDefine]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (indent < 0)
					ret = astHeroDataDefine[i].visualize(ref destBuf, indent, separator);
				else                       
					ret = astHeroDataDefine[i].visualize(ref destBuf, (indent + 1), separator);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Checks only emptiness and size before wrapping the array; the result is whatever the
		/// reader overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Returns -25 without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return (TdrError.ErrorType)(-25);
		}

	}
}
