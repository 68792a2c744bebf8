/*
 * Holds a one-byte id, a one-byte count and a fixed array of twenty CityHitInfoPlayerDetail
 * entries, and converts them to and from a byte buffer and to text. pack and unpack handle the two
 * header bytes and then only the first bCnt entries. Each entry is passed to its own pack or
 * unpack on the same buffer object, so entry bytes follow the header in array order. load reads
 * the header and then all twenty slots. The byte-array overloads validate and wrap the array, then
 * defer to the buffer-object overloads, which nested callers can use directly.
 */
namespace PkgCS
{
	public class CityHitInfoPlayerDetailRes : tsf4g_csharp_interface
	{
		public CityHitInfoPlayerDetailRes ()
		{
			// The constructor fills all twenty slots. The pack, unpack and load loops rely on
			// this, because they call into entries without checking for null.
			astCityHitInfoPlayerDetail = new CityHitInfoPlayerDetail[20];
			for (int i = 0; i < 20; i++)
			{
				astCityHitInfoPlayerDetail[i] = new CityHitInfoPlayerDetail();
			}
		}

		public byte bNewsId;
		/// <summary>
		/// bCnt is the number of leading entries in astCityHitInfoPlayerDetail that are in use.
		/// pack, unpack and visualize reject any value above 20.
		/// </summary>
		public byte bCnt;
		public CityHitInfoPlayerDetail[] astCityHitInfoPlayerDetail;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_EMPTY_BUF for a null or empty array, or for a size larger than the
			// array, before any writing.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrWriteBuf source_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer , size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref source_buf, cutVer);

			// buffer and usedSize are assigned only when the whole message, entries included,
			// packed without error.
			if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = source_buf.getBeginPtr();
				usedSize = source_buf.getUsedSize();
			}

			return iRet;		
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			// The header goes out as bNewsId and then bCnt, one byte each, and both read paths
			// take them back in the same order.
			iRet = destBuf.writeUInt8(bNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bCnt);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is checked only after it has been written. A bCnt above 20 therefore
			// returns TDR_ERR_COUNT_IS_BIGGER_THAN_MAX with both header bytes already in destBuf.
			if(20 < bCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_IS_BIGGER_THAN_MAX;
			}

			// For example, bCnt 3 packs entries 0, 1 and 2 after the header and leaves slots 3 to
			// 19 out, while bCnt 0 packs the header alone.
			for(int i=0; i<bCnt; i++)
			{
				// The entry receives the already clamped cutVer, so entries pack at the version
				// this message resolved.
				iRet = astCityHitInfoPlayerDetail[i].pack(ref destBuf, cutVer);

				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref source_buf , cutVer);
			// usedSize is set from the read buffer whatever unpack returned.
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// 0, or any value above CURRVERSION, becomes CURRVERSION, so cutVer 9 unpacks as
			// version 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readUInt8(ref bNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bCnt);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above 20 read from the buffer stops with an error before any entry is read,
			// which keeps the loop inside the 20-slot array.
			if(20 < bCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_IS_BIGGER_THAN_MAX;
			}

			// Only slots 0 to bCnt-1 are overwritten, and slots from bCnt onward keep whatever
			// they held before the call.
			for(int i=0; i<bCnt; i++)
			{
				iRet = astCityHitInfoPlayerDetail[i].unpack(ref srcBuf , cutVer);

				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref source_buf , cutVer);
			usedSize = source_buf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian on the read buffer before reading is what sets load apart from
			// unpack.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if ( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERION_BIGGER_THAN_CUTVERION;
			}

			iRet = srcBuf.readUInt8(ref bNewsId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bCnt);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The loop covers all 20 slots whatever bCnt holds, so load reads twenty entries after
			// the header and does not compare bCnt with 20.
			for(int i=0; i<20; i++)
			{
				iRet = astCityHitInfoPlayerDetail[i].load(ref srcBuf , cutVer);

				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}


	     public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both header bytes print as two-digit lowercase hex, so a bCnt of 5 shows as 0x05.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewsId]", "0x{0:x2}", bNewsId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			// Applies the same limit as pack, so when bCnt is above 20, printing returns an error
			// right after the two header lines.
			if(20 < bCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_IS_BIGGER_THAN_MAX;
			}

            for (int i=0; i<bCnt; ++i)
            {
                // A slot that is null is skipped, so it neither prints nor ends the listing.
                if (null == astCityHitInfoPlayerDetail[i])
                {
                    continue;
                }
				// Writes a label carrying index i before the entry prints its own fields.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCityHitInfoPlayerDetail]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged. Any other indent goes up by one,
				// which places the entry's fields one level deeper than the header lines.
				if (0 > indent)
				{
					iRet = astCityHitInfoPlayerDetail[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astCityHitInfoPlayerDetail[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
            }
            return iRet;
        }

		/// <summary>
		/// Checks the length and size, wraps the array and returns the result of the overload
		/// below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EMPTY_BUF;
			}

			tsf4g_tdr_csharp.TdrReadBuf source_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(source_buf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE and never assigns
			// sizeInfo.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CS_GETSIZEINFO_NOT_SUPPORTED_FOR_TYPE;
			return iRet;
		}

	}
}
