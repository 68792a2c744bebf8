/*
 * Moves one record into and out of TDR byte buffers and prints it as text: a level, two time
 * values, a resource count and up to five WishPoolResNumCfg entries. Each byte-array entry point
 * checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and passes it to the
 * matching buffer overload. That overload handles the fields in a fixed order and hands each entry
 * to WishPoolResNumCfg. pack, unpack and visualize use only the first wResCount entries, while
 * load reads all five. The constructor fills all five slots, so entries can be read in place.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class WishPoolConfig : tsf4g_csharp_interface
	{
		public WishPoolConfig()
		{
			// All five entries are created up front so unpack and load can fill existing objects
			// in place instead of allocating during a read.
			astResList = new WishPoolResNumCfg[5];
			for (int i = 0; i < 5; ++i)
			{
				astResList[i] = new WishPoolResNumCfg();
			}
		}

		/// <summary>
		/// Does no initialization and returns TDR_NO_ERROR; fields keep whatever values they
		/// already hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{

			// A null or empty array, or a size larger than the array, is rejected before any write
			// buffer is built.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_NULL_POINTER;
			}

			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

				TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// The buffer and usedSize change only on success; on failure the caller's
					// values are left as they were.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}

		}

		public TdrError.ErrorType  pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means the current version, so 0 or 7 both become
			// 1; with BASEVERSION also 1, the lower-limit check below cannot fail after this.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VERSION_BELOW_LOWER_LIMIT;
			}

			// Fields go out in declaration order: three UInt32 values and one UInt16 count, a
			// 14-byte header ahead of the entries, and unpack and load read them in this same
			// order.
			iRet = destBuf.writeUInt32((System.UInt32)dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32((System.UInt32)dwFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32((System.UInt32)dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16((System.UInt16)wResCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above the five-slot array ends packing with an error code 7 below
			// TDR_ERR_COMMON_ERROR_BIGIN, after the count itself has been written.
			if (5 < wResCount)
			{
				return TdrError.ErrorType.TDR_ERR_COMMON_ERROR_BIGIN - 7;
			}

			// Only the first wResCount entries are written, so a count of 2 packs entries 0 and 1
			// and leaves the other three out of the stream.
			for(int i = 0; i < wResCount; i++)
			{
				iRet = astResList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_NULL_POINTER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when reading fails, reporting how much of the buffer the read
			// consumed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VERSION_BELOW_LOWER_LIMIT;
			}

			iRet = srcBuf.readUInt32(ref dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wResCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is checked only after it has been stored, so on this error wResCount
			// already holds the out-of-range value.
			if (5 < wResCount)
			{
				return TdrError.ErrorType.TDR_ERR_COMMON_ERROR_BIGIN - 7;
			}

			for(int i = 0; i < wResCount; i++)
			{
				iRet = astResList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Differs from unpack by calling disableEndian on the read buffer first and by reading
			// every entry slot below.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VERSION_BELOW_LOWER_LIMIT;
			}

			iRet = srcBuf.readUInt32(ref dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wResCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// All five entries are read whatever wResCount says, and the count is not compared
			// with 5 here.
			for(int i = 0; i < 5; i++)
			{
				iRet = astResList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out even when formatting stops early, so buffer can hold a
			// partial listing.
			buffer = destBuf.getVisualBuf();
			return iRet;

		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreeTime]", "{0:d}", dwFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostTime]", "{0:d}", dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wResCount]", "{0:d}", wResCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (5 < wResCount)
			{
				return TdrError.ErrorType.TDR_ERR_COMMON_ERROR_BIGIN  - 7;
			}

			for (int i = 0; i < wResCount; ++i)
			{
				// Null slots are skipped without printing their index line.
				if (null == astResList[i]) continue;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astResList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed to nested entries unchanged; otherwise nesting goes
				// one step deeper, so indent 0 prints entry fields at 1.
				if (0 > indent)
				{
					iRet = astResList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astResList[i].visualize(ref destBuf, (indent + 1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_NULL_POINTER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns a fixed code one above TDR_ERR_COMMON_BASE without reading the buffer or
			// setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_COMMON_BASE+1;
		}

		public uint dwLevel;
		public uint dwFreeTime;
		public uint dwCostTime;
		public ushort wResCount;
		/// <summary>
		/// Fixed capacity of five; pack, unpack and visualize look only at the first wResCount
		/// slots.
		/// </summary>
		public WishPoolResNumCfg[] astResList;
		public static readonly uint BASEVERSION = 0x1;
		public static readonly uint CURRVERSION = 0x1;
	};

} // namespace RESINFO
