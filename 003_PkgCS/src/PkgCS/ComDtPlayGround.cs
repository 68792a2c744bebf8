/*
 * Holds up to ten ComDtCampsite entries plus the count wCnt, and converts them between an object,
 * a TDR byte buffer and readable text. The byte-array overloads check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads, which clamp cutVer and then
 * handle wCnt followed by the entries. pack, unpack and visualize treat wCnt as the number of live
 * entries and reject values above 10. load instead reads all ten slots whatever the count says.
 * Every nested call receives the same buffer and the already clamped cutVer, so one record's bytes
 * follow directly after the previous one's.
 */
namespace PkgCS
{
    public class ComDtPlayGround : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both limits are 3. A cutVer of 0 or above 3 becomes 3, and 1 or 2 fails with
        /// TDR_ERR_CUTVER_TOO_SMALL; the clamped value is then passed to each ComDtCampsite, whose
        /// own limits are also 3.
        /// </summary>
        public static readonly uint BASEVERSION = 3;
        public static readonly uint CURRVERSION = 3;

        /// <summary>
        /// wCnt is the number of leading entries of astCampsites that pack, unpack and visualize
        /// process. Entries at or after index wCnt are left alone by those methods.
        /// </summary>
        public ushort wCnt;
        public PkgCS.ComDtCampsite[] astCampsites;

        /// <summary>
        /// All ten slots are filled with objects here, so the loops below can call methods on
        /// astCampsites[i] without allocating anything.
        /// </summary>
        public ComDtPlayGround()
        {
            astCampsites = new PkgCS.ComDtCampsite[10];
            for (int i = 0; i < 10; i++)
            {
                astCampsites[i] = new PkgCS.ComDtCampsite();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond the array, before any write; buffer and
        /// usedSize change only when the inner pack succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf hostWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// With wCnt = 3, the output is the 2-byte count plus three 7-byte campsites, so usedSize
        /// comes out as 23.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtPlayGround.CURRVERSION))
            {
                cutVer = ComDtPlayGround.CURRVERSION;
            }

            if (cutVer < ComDtPlayGround.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out before the bound check. With wCnt = 11, the two count bytes are
            // already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
            iRet = destBuf.writeUInt16(this.wCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This check keeps the loop within the ten-element array; without it, a count above 10
            // would index past astCampsites.
            if (this.wCnt > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            {
                int i;

                for (i = 0; i < this.wCnt; i++)
                {
                    // The loop stops at the first failing entry, leaving the earlier entries'
                    // bytes already written into destBuf.
                    iRet = this.astCampsites[i].pack(ref destBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is set whether or not the inner unpack succeeds, so a partial read still
            // reports the bytes consumed.
            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtPlayGround.CURRVERSION))
            {
                cutVer = ComDtPlayGround.CURRVERSION;
            }

            if (cutVer < ComDtPlayGround.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // wCnt comes from the input and can be anywhere from 0 to 65535. It is stored into the
            // field before the check below, so a rejected count stays in wCnt.
            iRet = srcBuf.readUInt16(ref this.wCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (this.wCnt > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            {
                int i;

                for (i = 0; i < this.wCnt; i++)
                {
                    // Only the first wCnt entries are overwritten. The remaining slots keep their
                    // earlier contents rather than being reset.
                    iRet = this.astCampsites[i].unpack(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack here: it calls disableEndian, skips the wCnt bound check,
            // and reads all ten entries.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtPlayGround.CURRVERSION))
            {
                cutVer = ComDtPlayGround.CURRVERSION;
            }

            if (cutVer < ComDtPlayGround.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref this.wCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            {
                int i;

                // Reads all ten slots whatever wCnt holds, so load always expects 2 + 10 × 7 = 72
                // bytes. A buffer written by pack matches that layout only when wCnt is 10.
                for (i = 0; i < 10; i++)
                {
                    iRet = this.astCampsites[i].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer is assigned even when visualize fails, so callers get the text printed before
            // the error.
            tsf4g_tdr_csharp.TdrVisualBuf hostVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref hostVisualBuf, indent, separator);

            buffer = hostVisualBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCnt]", "{0:d}", this.wCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count line is printed before this check, so a count above 10 shows up in the
            // text and then ends the output with an error.
            if (this.wCnt > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            {
                int i;

                for (i = 0; i < this.wCnt; i++)
                {
                    // The constructor fills every slot, so this skip only applies if a caller has
                    // stored null into the array.
                    if (null == this.astCampsites[i])
                    {
                        continue;
                    }

                    // Prints an index header for entry i, then the entry's own fields below it.
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCampsites]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }

                    // A negative indent is passed through unchanged; otherwise nested fields print
                    // one level deeper than this record.
                    if (indent < 0)
                    {
                        iRet = this.astCampsites[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = this.astCampsites[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// Checks only for an empty array or an oversized size, then delegates to an overload that
        /// does no reading.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns this code, so sizeInfo is never set for this record.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
