/*
 * Serializes one player's record: an open id, a nickname and a portrait URL, held as
 * zero-terminated byte strings, plus a 32-bit area id. pack and unpack use a wire form in which
 * each string is preceded by a 4-byte length that counts its terminator. load reads the same four
 * fields as fixed-width blocks with no prefixes. Each byte-array overload wraps the caller's array
 * in a TDR buffer and hands off to the buffer overload, which does the work field by field and
 * stops at the first error. visualize renders the fields as labelled text in the same order.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSRTPvpPlayerInfo : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The array lengths set in the constructor (64, 128 and 512 bytes) are the limits that
		/// both pack and unpack enforce. Assigning a shorter array to a field lowers the limit that
		/// unpack checks against.
		/// </summary>
		public byte[] szOpenid;
		public byte[] szNickname;
		public byte[] szPotraitURL;
		public uint dwSvrAreaId;
		public CSRTPvpPlayerInfo()
		{
			szOpenid = new byte[64];
			szNickname = new byte[128];
			szPotraitURL = new byte[512];
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

			// On success the caller's buffer and usedSize are taken from destBuf. On failure
			// neither ref argument is updated.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A version of 0, or one above CURRVERSION, is treated as CURRVERSION. With both
			// constants equal to 1, cutVer is always 1 after this step, so the BASEVERSION check
			// below cannot fail.
			if ((0 == cutVer)
				 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVLIAD_VERSION;
			}

				// The 4-byte length slot is reserved before the string is written and filled in
				// afterwards at iBeginPos0. This way the prefix can hold the real encoded length
				// without measuring the string twice.
				int iBeginPos0 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iReservedPos0 = destBuf.getUsedSize();
				int iStrUsedSize0 = TdrTypeUtil.cstrlen(szOpenid);
                // A string of 64 non-zero bytes leaves no room for the terminator, so at most 63
                // characters are accepted and the prefix is at most 64.
                if (iStrUsedSize0 >= 64)
                {
				    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                }
				iRet = destBuf.writeCString(szOpenid, iStrUsedSize0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The terminator is written explicitly and counted in the length. For example,
				// "abc" gives iCurLen0 = 4, so the field takes 8 bytes on the wire.
				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iCurLen0 = (destBuf.getUsedSize() - iReservedPos0)/1;
				iRet = destBuf.writeUInt32((uint)iCurLen0, iBeginPos0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				int iBeginPos1 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iReservedPos1 = destBuf.getUsedSize();
				int iStrUsedSize1 = TdrTypeUtil.cstrlen(szNickname);
                if (iStrUsedSize1 >= 128)
                {
				    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                }
				iRet = destBuf.writeCString(szNickname, iStrUsedSize1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iCurLen1 = (destBuf.getUsedSize() - iReservedPos1)/1;
				iRet = destBuf.writeUInt32((uint)iCurLen1, iBeginPos1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				int iBeginPos2 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iReservedPos2 = destBuf.getUsedSize();
				int iStrUsedSize2 = TdrTypeUtil.cstrlen(szPotraitURL);
                if (iStrUsedSize2 >= 512)
                {
				    return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                }
				iRet = destBuf.writeCString(szPotraitURL, iStrUsedSize2);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iCurLen2 = (destBuf.getUsedSize() - iReservedPos2)/1;
				iRet = destBuf.writeUInt32((uint)iCurLen2, iBeginPos2);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The area id comes after the three strings, so it is the last 4 bytes of the
				// packed record.
				iRet = destBuf.writeUInt32(dwSvrAreaId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			return iRet;
		}		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it reports how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)
				 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVLIAD_VERSION;
			}

					uint uiStrUsedSize0 = 0;
					// Each string is checked in this order before any bytes are copied: the length
					// must fit in the remaining input, must not exceed the field's array, and must
					// be at least 1 to leave room for the terminator.
					iRet = srcBuf.readUInt32(ref uiStrUsedSize0);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					if ((uint)srcBuf.getLeftSize() < uiStrUsedSize0)
					{
						return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
					}
                    if ((uint)szOpenid.GetLength(0) < uiStrUsedSize0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                    }
                    if (1 > uiStrUsedSize0)
                    {
                        return TdrError.ErrorType.TDR_ERR_INVALID_STR_LEN;
                    }
					iRet = srcBuf.readCString(ref this.szOpenid, (int)uiStrUsedSize0);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					// The last byte read must be the terminator. In addition, cstrlen + 1 must
					// equal the prefix, which rejects a zero byte appearing earlier. For example,
					// a prefix of 4 with bytes "a\0b\0" fails because cstrlen gives 1.
					if (0 != this.szOpenid[uiStrUsedSize0 - 1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
					}
                    // This check ties the decoded string to its prefix exactly. A string that
                    // packs back must give the same length, so a pack followed by an unpack
                    // round-trips.
                    int iRetLen0 =  TdrTypeUtil.cstrlen(szOpenid) + 1;
                    if (uiStrUsedSize0 != iRetLen0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
                    }

					uint uiStrUsedSize1 = 0;
					iRet = srcBuf.readUInt32(ref uiStrUsedSize1);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					if ((uint)srcBuf.getLeftSize() < uiStrUsedSize1)
					{
						return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
					}
                    if ((uint)szNickname.GetLength(0) < uiStrUsedSize1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                    }
                    if (1 > uiStrUsedSize1)
                    {
                        return TdrError.ErrorType.TDR_ERR_INVALID_STR_LEN;
                    }
					iRet = srcBuf.readCString(ref this.szNickname, (int)uiStrUsedSize1);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					if (0 != this.szNickname[uiStrUsedSize1 - 1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
					}
                    int iRetLen1 =  TdrTypeUtil.cstrlen(szNickname) + 1;
                    if (uiStrUsedSize1 != iRetLen1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
                    }

					uint uiStrUsedSize2 = 0;
					iRet = srcBuf.readUInt32(ref uiStrUsedSize2);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					if ((uint)srcBuf.getLeftSize() < uiStrUsedSize2)
					{
						return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
					}
                    if ((uint)szPotraitURL.GetLength(0) < uiStrUsedSize2)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_BUFF_NOT_ENOUGH_ERROR;
                    }
                    if (1 > uiStrUsedSize2)
                    {
                        return TdrError.ErrorType.TDR_ERR_INVALID_STR_LEN;
                    }
					iRet = srcBuf.readCString(ref this.szPotraitURL, (int)uiStrUsedSize2);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					if (0 != this.szPotraitURL[uiStrUsedSize2 - 1])
					{
						return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
					}
                    int iRetLen2 =  TdrTypeUtil.cstrlen(szPotraitURL) + 1;
                    if (uiStrUsedSize2 != iRetLen2)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_ERROR;
                    }

					// The area id is read only after all three strings have been validated. If any
					// string fails, dwSvrAreaId keeps its previous value.
					iRet = srcBuf.readUInt32(ref dwSvrAreaId);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load turns off endian handling on the read buffer before reading. It
			// then takes each string as a fixed block of 64, 128 and 512 bytes, followed by the
			// 4-byte id: 708 bytes in all, with no length prefixes and no terminator checks.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)
				 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVLIAD_VERSION;
			}

					int iCount0 = 64;
					iRet = srcBuf.readCString(ref szOpenid, iCount0);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					int iCount1 = 128;
					iRet = srcBuf.readCString(ref szNickname, iCount1);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					int iCount2 = 512;
					iRet = srcBuf.readCString(ref szPotraitURL, iCount2);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = srcBuf.readUInt32(ref dwSvrAreaId);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // buffer receives whatever text was produced, even when a print step failed partway
            // through.
            buffer = visualBuf.getVisualBuf();
            return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields are printed in wire order, each under its bracketed name, and the id is
			// printed as a decimal number.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", this.szOpenid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", this.szNickname);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotraitURL]", this.szPotraitURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrAreaId]", "{0:d}", dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					return iRet;
		}


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNPACK_NOT_COMPLETE_ERROR;
        }
    }
}
