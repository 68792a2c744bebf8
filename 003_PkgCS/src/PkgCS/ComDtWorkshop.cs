/*
 * Holds a dwTime value, a count bCnt and up to one hundred ComDtBrokenEquipment entries, and
 * converts them between an object, a TDR byte buffer and readable text. The byte-array overloads
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads,
 * which clamp cutVer and then handle dwTime, bCnt and the entries in that order. pack, unpack and
 * visualize use bCnt as the number of live entries and reject values above 100. load reads all one
 * hundred slots regardless of bCnt. Entries are packed and read by calling their own buffer
 * overloads on the shared buffer with the clamped cutVer.
 */
namespace PkgCS
{
    public class ComDtWorkshop : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both limits are 1. The clamp turns 0 or any value above 1 into 1, so every cutVer is
        /// accepted and the too-small branch below cannot be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// dwTime and bCnt are written and read in this order, ahead of the entries; reordering
        /// them changes the wire layout for every reader.
        /// </summary>
        public uint dwTime;
        /// <summary>
        /// bCnt is a byte, so input can carry 0 to 255. The check against 100 is what keeps the
        /// loops inside astEquipments.
        /// </summary>
        public byte bCnt;
        public PkgCS.ComDtBrokenEquipment[] astEquipments;

        /// <summary>
        /// Allocates and fills all one hundred slots up front, so the loops can call methods on any
        /// index below 100 without a null check.
        /// </summary>
        public ComDtWorkshop()
        {
            astEquipments = new PkgCS.ComDtBrokenEquipment[100];
            for (int i = 0; i < 100; i++)
            {
                astEquipments[i] = new PkgCS.ComDtBrokenEquipment();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond the array, before any write. buffer and
        /// usedSize are updated only if packing succeeds.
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

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtWorkshop.CURRVERSION))
            {
                cutVer = ComDtWorkshop.CURRVERSION;
            }

            if (cutVer < ComDtWorkshop.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The payload always starts with the 32-bit dwTime, then the 8-bit count, followed by
            // bCnt packed entries.
            iRet = destBuf.writeUInt32(this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bCnt has already been written, so with bCnt = 150 destBuf holds the time and count
            // bytes when TDR_ERR_REFER_SURPASS_COUNT comes back.
            if (this.bCnt > 100)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            {
                int i;

                for (i = 0; i < this.bCnt; i++)
                {
                    // Only the first bCnt entries are packed, so entries at higher indexes are
                    // never sent even if they hold data.
                    iRet = this.astEquipments[i].pack(ref destBuf, cutVer);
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

            // usedSize is set after unpack whether or not it succeeded, so the caller sees how far
            // reading got.
            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtWorkshop.CURRVERSION))
            {
                cutVer = ComDtWorkshop.CURRVERSION;
            }

            if (cutVer < ComDtWorkshop.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count from the input is stored in the field before it is checked, so a rejected
            // value above 100 remains in bCnt after the error.
            iRet = srcBuf.readUInt8(ref this.bCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (this.bCnt > 100)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            {
                int i;

                for (i = 0; i < this.bCnt; i++)
                {
                    // Only indexes below bCnt are overwritten, and entries at higher indexes keep
                    // their previous values.
                    iRet = this.astEquipments[i].unpack(ref srcBuf, cutVer);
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
            // load calls disableEndian first and, unlike unpack, does not bound-check bCnt,
            // because its loop below ignores the count.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtWorkshop.CURRVERSION))
            {
                cutVer = ComDtWorkshop.CURRVERSION;
            }

            if (cutVer < ComDtWorkshop.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            {
                int i;

                // Always reads exactly one hundred entries after the count, so the input must hold
                // all one hundred. Packed output matches this only when bCnt is 100.
                for (i = 0; i < 100; i++)
                {
                    iRet = this.astEquipments[i].load(ref srcBuf, cutVer);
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
            // buffer receives the collected text even when visualize returns an error, so partial
            // output is kept.
            tsf4g_tdr_csharp.TdrVisualBuf hostVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref hostVisualBuf, indent, separator);

            buffer = hostVisualBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bCnt prints as two hex digits, so 12 shows as 0x0c, while dwTime above prints in
            // decimal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count has already been printed, so an out-of-range count is visible in the text
            // before this returns an error.
            if (this.bCnt > 100)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            {
                int i;

                for (i = 0; i < this.bCnt; i++)
                {
                    // Skips a slot only if a caller has replaced it with null, since the
                    // constructor fills every slot.
                    if (null == this.astEquipments[i])
                    {
                        continue;
                    }

                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEquipments]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }

                    // A negative indent is handed down unchanged; otherwise entries print one
                    // level deeper than this record.
                    if (indent < 0)
                    {
                        iRet = this.astEquipments[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = this.astEquipments[i].visualize(ref destBuf, indent + 1, separator);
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
        /// Checks only for an empty array or an oversized size, then delegates; no bytes are read.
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

        /// <summary>
        /// Returns this code on every call, leaving sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
