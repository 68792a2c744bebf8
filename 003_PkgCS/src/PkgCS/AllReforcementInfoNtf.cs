/*
 * Holds up to 50 ReforcementInfo entries plus a one-byte count of how many are in use, and moves
 * them between the object and TDR buffers. The byte[] overloads of pack, unpack and load check the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads.
 * Those overloads do the field work and pass the same cutVer down to every entry. pack, unpack and
 * visualize use only the first bInfoCnt entries, while load reads all 50 slots, and getSizeInfo
 * only returns an error code.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    public class AllReforcementInfoNtf: tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of used slots in astInfoList; as a byte it cannot be negative, so only the upper
        /// limit of 50 is checked.
        /// </summary>
        public byte bInfoCnt;
        /// <summary>
        /// Fixed at 50 entries, and the constructor fills every slot, so pack and unpack can call
        /// into slots 0 to bInfoCnt - 1 without null checks.
        /// </summary>
        public ReforcementInfo[] astInfoList;

        public AllReforcementInfoNtf ()
        {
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

        /// <summary>
        /// The caller's array is rejected when null, empty or shorter than size, and buffer and
        /// usedSize are replaced only when packing succeeds.
        /// </summary>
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

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1,
            // inputs 0, 1 and 7 all end as 1 and pass the check below.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out before it is bounded, so a count above 50 fails after its byte is
            // already in destBuf.
            iRet = destBuf.writeUInt8((byte)(this.bInfoCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // With bInfoCnt = 2 the output is the count byte followed by slots 0 and 1; the first
            // failing entry ends the loop and its error is returned.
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

            // usedSize is set even when unpacking fails, showing how far reading got.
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

            // The count read here decides how many slots are filled; above 50 it is refused before
            // any slot is touched, and slots past the count keep their old contents.
            iRet = srcBuf.readUInt8(ref bInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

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

            // disableEndian is called on the read buffer before anything is read.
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

            iRet = srcBuf.readUInt8(ref bInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, load reads all 50 slots whatever bInfoCnt says, so the input must
            // hold every slot and the count is not bounded here.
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

            
            // The count is printed before this check, so a value above 50 shows in the output
            // ahead of the error.
            if (50 < bInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < (int)(this.bInfoCnt); i++)
            {
                if (null == astInfoList[i])
                {
                      continue;
                }


                iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astInfoList]",i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to entries unchanged; otherwise each entry prints
                // one level deeper than its index line.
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

            // Returns this code without reading srcBuf, so sizeInfo stays as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }
}
