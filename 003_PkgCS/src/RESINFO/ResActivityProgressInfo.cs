/*
 * Holds one progress entry: an ID, an award index, a parameter, an importance byte, and up to
 * seven AwardItem records, with dwAwardCount giving how many are in use. It moves this entry
 * between object and byte form. pack and unpack handle the five header fields in a fixed order, 17
 * bytes in all, then only the first dwAwardCount awards, each through that AwardItem's own pack or
 * unpack on the same buffer. load reads the same header but then always reads all seven awards,
 * giving a layout whose length does not depend on the count. The byte-array overloads wrap the
 * caller's array and delegate, and every step returns the first error it meets.
 */
namespace RESINFO
{
    /// <summary>
    /// Follows the same error-code contract as the other records: TDR_NO_ERROR on success,
    /// otherwise the code of the first failing step.
    /// </summary>
    public class ResActivityProgressInfo : tsf4g_csharp_interface
    {
        public uint dwID;
        public int iAwardIndex;
        public int iParam;
        public byte bIsImportant;
        /// <summary>
        /// Number of leading astAwards entries in use; pack, unpack and visualize reject values
        /// above 7, the array length.
        /// </summary>
        public uint dwAwardCount;
        public AwardItem[] astAwards;
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public ResActivityProgressInfo()
        {
            // All seven slots are filled with new AwardItem objects, so unpack and load can call
            // into any entry without a null test.
            this.astAwards = new AwardItem[7];
            for (int i = 0; i < 7; i++)
            {
                this.astAwards[i] = new AwardItem();
            }
        }
        /// <summary>
        /// Does nothing and always succeeds; the constructor has already set up astAwards.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = this.pack(ref destBuf, cutVer);
            // On success the caller's buffer and usedSize are updated; on failure usedSize is left
            // as passed in.
            if (eErrorType == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and that value is handed to
            // every nested AwardItem.pack.
            if (cutVer == 0u || cutVer > ResActivityProgressInfo.CURRVERSION)
            {
                cutVer = ResActivityProgressInfo.CURRVERSION;
            }
            if (ResActivityProgressInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Header order is dwID, iAwardIndex, iParam, bIsImportant, dwAwardCount; unpack and
            // load read the fields in this same order.
            eErrorType = destBuf.writeUInt32(this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeInt32(this.iAwardIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeInt32(this.iParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeUInt8(this.bIsImportant);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeUInt32(this.dwAwardCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // The range check follows the write of the count; a count of 8 returns
            // TDR_ERR_REFER_SURPASS_COUNT and no award is packed.
            if (this.dwAwardCount > 7u)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the used entries are written: with dwAwardCount 3, awards 0 to 2 follow the
            // header and entries 3 to 6 are not serialized.
            for (int i = 0; i < this.dwAwardCount; i++)
            {
                eErrorType = this.astAwards[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
                {
                    return eErrorType;
                }
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
            // usedSize is set whatever the result, so after a failure it shows how far reading
            // got.
            usedSize = srcBuf.getUsedSize();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || cutVer > ResActivityProgressInfo.CURRVERSION)
            {
                cutVer = ResActivityProgressInfo.CURRVERSION;
            }
            if (ResActivityProgressInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Fields are read back in the order pack wrote them; any failure stops the read with
            // the fields read so far already overwritten.
            eErrorType = srcBuf.readUInt32(ref this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readInt32(ref this.iAwardIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readInt32(ref this.iParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readUInt8(ref this.bIsImportant);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readUInt32(ref this.dwAwardCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // A count above 7 read from the data is refused before any award is read, because the
            // array holds only 7.
            if (this.dwAwardCount > 7u)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first dwAwardCount entries are overwritten; later entries keep whatever
            // they held before the call.
            for (int i = 0; i < this.dwAwardCount; i++)
            {
                eErrorType = this.astAwards[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
                {
                    return eErrorType;
                }
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
            // As with unpack, usedSize is reported even when load fails.
            usedSize = srcBuf.getUsedSize();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the read buffer before the first read; the same buffer is then handed to
            // each AwardItem.load.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || cutVer > ResActivityProgressInfo.CURRVERSION)
            {
                cutVer = ResActivityProgressInfo.CURRVERSION;
            }
            if (ResActivityProgressInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eErrorType = srcBuf.readUInt32(ref this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readInt32(ref this.iAwardIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readInt32(ref this.iParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = srcBuf.readUInt8(ref this.bIsImportant);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // dwAwardCount is stored as read; the loop below does not depend on it.
            eErrorType = srcBuf.readUInt32(ref this.dwAwardCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // All seven awards are read every time, so with dwAwardCount 2, entries 2 to 6 are
            // still read from the data.
            for (int i = 0; i < 7; i++)
            {
                eErrorType = this.astAwards[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
                {
                    return eErrorType;
                }
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
            // buffer receives the printed text even when an error stops printing partway through.
            buffer = destBuf.getVisualBuf();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields print in decimal through {0:d}; bIsImportant prints as two hex
            // digits, for example 1 as 0x01.
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", new object[]
            {
                this.dwID
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardIndex]", "{0:d}", new object[]
            {
                this.iAwardIndex
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam]", "{0:d}", new object[]
            {
                this.iParam
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsImportant]", "0x{0:x2}", new object[]
            {
                this.bIsImportant
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardCount]", "{0:d}", new object[]
            {
                this.dwAwardCount
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // Same upper bound as pack; a count of 8 returns the error after the header lines have
            // already been printed.
            if (this.dwAwardCount > 7u)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.dwAwardCount; i++)
            {
                // Skips null slots, which can appear only if a caller stores null into the public
                // array.
                if (null != this.astAwards[i])
                {
                    // Prints a header line for element i before the element's own fields.
                    eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwards]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
                    {
                        return eErrorType;
                    }
                    // A non-negative indent is increased by one for the nested award, so its
                    // fields sit one level deeper; a negative indent is passed through unchanged.
                    if (0 > indent)
                    {
                        eErrorType = this.astAwards[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        eErrorType = this.astAwards[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
                    {
                        return eErrorType;
                    }
                }
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // The read buffer built here is never consulted, because the inner overload always
            // returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports that no size information is defined and leaves sizeInfo untouched.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
