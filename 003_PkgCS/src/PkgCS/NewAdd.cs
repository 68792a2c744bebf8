namespace PkgCS
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Notice carrying a single reinforcement entry. Its wire form is just the nested entry's
    /// encoding, with nothing written before or after it.
    /// </summary>
    public class ReforcementInfoNtf: tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION is the oldest cut version this message accepts and CURRVERSION the newest.
        /// Every pack, unpack and load clamps cutVer into this range.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ReforcementInfo stReforcementInfo;

        public ReforcementInfoNtf ()
        {
            stReforcementInfo = new ReforcementInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and any size larger than the array. A size of zero or
            // less is passed on to TdrWriteBuf unchecked here.
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, (uint)cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are only updated on success. After a failed pack the
                // caller's usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION means "use the current version". With BASEVERSION
            // and CURRVERSION both 1, every cutVer ends up as 1 here, so the next check matters
            // only once BASEVERSION is raised.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stReforcementInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
                uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails. It then counts the bytes consumed before the
            // error, not a whole message.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stReforcementInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // load turns off the read buffer's endian handling before reading, which unpack does
            // not do. Bytes written by pack are meant for unpack, not for load.
            srcBuf.disableEndian();    

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stReforcementInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReforcementInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed down unchanged, so nested fields are not indented
            // further. Otherwise each nesting level adds one, e.g. indent 2 prints the entry's
            // fields at 3.
            if (0 > indent)
            {
                iRet = stReforcementInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stReforcementInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers
        /// cannot use it to learn a message's length.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Notice carrying up to fifty reinforcement entries. The wire form is a one-byte count
    /// followed by that many entries.
    /// </summary>
    public class AllReforcementInfoNtf: tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Only the first bInfoCnt slots of astInfoList take part in pack, unpack and visualize.
        /// </summary>
        public byte bInfoCnt;
        public ReforcementInfo[] astInfoList;

        public AllReforcementInfoNtf ()
        {
            // All fifty slots are allocated up front so unpack and load fill existing objects in
            // place. astInfoList[i] is never null unless a caller replaces it. bInfoCnt starts at
            // 0, so a fresh object packs as the single count byte.
            astInfoList = new ReforcementInfo[50];
            for (int i = 0; i < 50; i++)
            {
                astInfoList[i] = new ReforcementInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, (uint)cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out as one unsigned byte, so the byte itself could hold 0 to 255. The
            // limit of fifty comes from the array size, not the encoding.
            iRet = destBuf.writeUInt8((byte)(this.bInfoCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries follow the count back to back in index order. Unpack relies on the same
            // order to read them.
            for (int i = 0; i < (int)(this.bInfoCnt); i++)
            {
                iRet = astInfoList[i].pack(ref destBuf, (uint)cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
                uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Counts above fifty are rejected before the loop, so i never runs past the fifty
            // allocated slots. With a count of 0 nothing is read after the count byte.
            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Slots at or beyond bInfoCnt keep whatever they held before. They are not cleared, so
            // a later visualize or pack only stays correct because both honour bInfoCnt.
            for (int i = 0; i < (int)(this.bInfoCnt); i++)
            {
                iRet = astInfoList[i].unpack(ref srcBuf, cutVer);


                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();    

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Here the count is read but not used to bound the loop below.
            iRet = srcBuf.readUInt8(ref bInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load always reads all fifty slots whatever bInfoCnt says. The loaded layout is
            // therefore fixed: the count byte plus fifty entries.
            for (int i = 0; i < 50; i++)
            {
                iRet = astInfoList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInfoCnt]", "{0:d}", this.bInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            // The same fifty limit as pack and unpack. Printing stops with an error rather than
            // indexing past the array.
            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < (int)(this.bInfoCnt); i++)
            {
                // Skips a slot a caller set to null, so printing a partly filled list does not
                // throw.
                if (null == astInfoList[i])
                {
                      continue;
                }


                // Each entry is labelled with its index, e.g. the third entry prints as
                // [astInfoList] with index 2.
                iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astInfoList]",i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // Same indent rule as the single-entry notice: negative stays flat, otherwise
                // nested entries are indented one level deeper.
                if (0 > indent)
                {
                    iRet = astInfoList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astInfoList[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

    /// <summary>
    /// Request for the details of one entry, identified by ullNewsId. Its wire form is exactly
    /// eight bytes at cut version 1.
    /// </summary>
    public class ReforcementInfoDetailReq: tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// No default is set, so an unassigned id packs as 0.
        /// </summary>
        public ulong ullNewsId;

        public ReforcementInfoDetailReq ()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, (uint)cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The id is written as an unsigned 64-bit value. Unpack reads it back with readUInt64
            // so the widths match.
            iRet = destBuf.writeUInt64((ulong)(this.ullNewsId));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
                uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // As in the other messages, usedSize reflects the bytes consumed even on failure. A
            // short buffer shows fewer than eight.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // Same rule as the other load methods: endian handling is off, so only bytes in load's
            // own layout read back correctly.
            srcBuf.disableEndian();    

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The id is printed as a decimal integer. The {0:d} format expects an integral value,
            // which ullNewsId always is.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", this.ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        /// <summary>
        /// Like the other messages, it reports that no size info is set and leaves sizeInfo
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }
}
