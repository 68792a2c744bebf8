/*
 * Serialises one troop record (an index byte, a count byte and up to 20 HeroDetail entries) to and
 * from TDR buffers, and prints it as indented text. Each byte-array entry point checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that works on that buffer
 * object; visualize does the same with a TdrVisualBuf. pack and unpack move only the first
 * bHeroCnt heroes, while load reads all 20 fixed slots, so the two read paths expect different
 * byte layouts. The hero array is preallocated in the constructor, and every read reuses it.
 */
using System;
using BYTE = System.Byte;
using UCHAR = System.Byte;
using CHAR = System.SByte;
using WORD = System.UInt16;
using UINT = System.UInt32;
using ULONG = System.UInt32;
using SHORT = System.Int16;
using INT = System.Int32;
using LONG = System.Int32;
using DWORD = System.UInt32;
using SIZE_T = System.Int32;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class TroopsDataDetail : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every cutVer given to pack, unpack or load ends as 1 after
        /// normalisation and is passed unchanged to each HeroDetail.
        /// </summary>
        public static readonly UINT BASEVERSION = 1;
        public static readonly UINT CURRVERSION = 1;

        public byte bTroopIdx;
        public byte bHeroCnt;
        /// <summary>
        /// The constructor always fills 20 slots, but only the first bHeroCnt count for pack,
        /// unpack and visualize. Reads overwrite these objects in place instead of allocating new
        /// ones.
        /// </summary>
        public HeroDetail[] astHeroDetail;	/* [index-variable-name=bHeroCnt]array max_size=20*/

        public TroopsDataDetail ()
        {
            // Every slot is filled because the read methods call astHeroDetail[i_] directly with
            // no null check.
            astHeroDetail = new HeroDetail[20];
		    for (int i_ = 0; i_ < 20; i_++)
		    {
		        astHeroDetail[i_] = new HeroDetail();
            }
		}

        /// <summary>
        /// Resets nothing: fields keep their current values and the call always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// object is built.
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tBuf = new TdrWriteBuf(ref buffer, size);
			// On failure, buffer and usedSize keep their previous values, so the caller never sees
			// a partial length.
			TdrError.ErrorType iRet = this.pack(ref tBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tBuf.getBeginPtr();
				usedSize = tBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// 0 selects the newest version and anything above CURRVERSION is clamped down; for
			// example, cutVer 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8(bTroopIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bHeroCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count byte is already in the buffer when this limit is checked; counts from 21
			// to 255 stop packing before any hero is written.
			if (bHeroCnt > 20)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    // Heroes are written back to back with no per-entry length, so unpack must read
		    // exactly bHeroCnt of them in the same order.
		    for (int i_ = 0; i_ < bHeroCnt; i_++)
		    {
		        iRet = astHeroDetail[i_].pack(ref destBuf, cutVer);
	            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
		    return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref tBuf, cutVer);
			// Set even when unpack fails, so usedSize shows how far reading got.
			usedSize = tBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bTroopIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Keeps the loop inside astHeroDetail when a count byte above 20 arrives from the
			// wire.
			if (bHeroCnt > 20)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		    for (int i_ = 0; i_ < bHeroCnt; i_++)
		    {
		        iRet = astHeroDetail[i_].unpack(ref srcBuf, cutVer);
	            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
		    return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref tBuf, cutVer);
			usedSize = tBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off on the shared read buffer before any field is read,
			// and it stays off for the nested HeroDetail.load calls.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bTroopIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		    // All 20 slots are read whatever bHeroCnt says, so load expects a fixed-size image;
		    // for example, bHeroCnt 2 still consumes 20 HeroDetail records.
		    for (int i_ = 0; i_ < 20; i_++)
		    {
		        iRet = astHeroDetail[i_].load(ref srcBuf, cutVer);
	            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
		    return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf sbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref sbuf, indent, separator);
			buffer = sbuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Byte fields are printed as two-digit hex; for example, 12 shows as 0x0c.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopIdx]", "0x{0:x2}", bTroopIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCnt]", "0x{0:x2}", bHeroCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		    // Checked after the count is printed, so the output for an oversized count ends with
		    // the count line.
		    if (bHeroCnt > 20)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		    for (Int32 i_ = 0; i_ < bHeroCnt; i_++)
		    {
		        if (null == astHeroDetail[i_])
                {
                    continue;
                }

			    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroDetail]", i_, true);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
				    return iRet;
			    }
                // A negative indent is passed on unchanged; otherwise each hero prints one level
                // deeper than its index line.
                if (0 > indent)
			    {
				iRet = astHeroDetail[i_].visualize(ref destBuf, indent, separator);
			    }
			    else
			    {
				    iRet = astHeroDetail[i_].visualize(ref destBuf, indent + 1, separator);
			    }
					
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
				    return iRet;
			    }
            }
		    return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UINT sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(tBuf, ref sizeInfo);
            return iRet;
        }

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UINT sizeInfo)
		{
		    // This type defines no size information, so this always returns the error and sizeInfo
		    // is not written.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
