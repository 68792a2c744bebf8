/*
 * Moves three tuning values, an unsigned base number and two floats, into and out of TDR byte
 * buffers and formats them as text. The byte-array overloads check their arguments, wrap the array
 * in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and call the buffer overload. That overload
 * handles the fields in the fixed order dwCostBaseNum, fCostAddNum, fResAddNum. There is no nested
 * or variable-length data, so each field sits at the same offset in every packed record.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class WishPoolGlobleConfig : tsf4g_csharp_interface
	{

		/// <summary>
		/// Does no initialization and returns TDR_NO_ERROR; the fields keep their current values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{

			// A null or empty array, or a size past the array's end, is rejected before a buffer
			// is built.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_NULL_POINTER;
			}

			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

				TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// The buffer and usedSize change only when packing succeeds.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}

		}

		public TdrError.ErrorType  pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION becomes 1, so the lower-limit check that follows
			// cannot fire with both bounds at 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VERSION_BELOW_LOWER_LIMIT;
			}

			// One UInt32 then two single-precision floats, 12 bytes in all; unpack and load read
			// in this same order, so reordering here breaks both.
			iRet = destBuf.writeUInt32((System.UInt32)dwCostBaseNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat((System.Single)fCostAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeFloat((System.Single)fResAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// usedSize is set even when a read fails partway, reporting how far the read got.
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

			iRet = srcBuf.readUInt32(ref dwCostBaseNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref fCostAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref fResAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// Apart from calling disableEndian on the read buffer first, this reads the same
			// fields in the same order as unpack.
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

			iRet = srcBuf.readUInt32(ref dwCostBaseNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref fCostAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readFloat(ref fResAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostBaseNum]", "{0:d}", dwCostBaseNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Floats print with {0:g}, so 1.5 shows as 1.5, while the UInt32 above uses {0:d}.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCostAddNum]", "{0:g}", fCostAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fResAddNum]", "{0:g}", fResAddNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array or a size past its end returns TDR_ERR_PARAMETER_NULL_POINTER.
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

		public uint dwCostBaseNum;
		public float fCostAddNum;
		public float fResAddNum;
		/// <summary>
		/// Both bounds are 1, so every accepted cutVer ends up as 1 in pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 0x1;
		public static readonly uint CURRVERSION = 0x1;
	};

} // namespace RESINFO
