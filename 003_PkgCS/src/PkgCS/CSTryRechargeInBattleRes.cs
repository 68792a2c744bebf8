/*
 * Moves two signed 32-bit fields, iBattleid and then iResult, between the object and TDR buffers,
 * and prints them as text. Each byte-array overload checks the array and wraps it in a TdrWriteBuf
 * or TdrReadBuf before calling the matching buffer overload. That overload resolves the cut
 * version and then handles the fields in a fixed order, stopping at the first error. load is
 * unpack with a preceding disableEndian call on the read buffer. getSizeInfo returns a fixed error
 * code. The two fields are the only state, so calls need no particular order.
 */
using System;
using tsf4g_tdr_csharp;
// +---------------------------------------------------------------------------------
// CSAskLotteryInfoRes
// +---------------------------------------------------------------------------------

// +---------------------------------------------------------------------------------
// CSTryRechargeInBattleRes
// +---------------------------------------------------------------------------------

namespace PkgCS
{
    public class CSTryRechargeInBattleRes : tsf4g_csharp_interface
    {
        public CSTryRechargeInBattleRes()
        {
        }

        //
        // VERSION
        //
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Both bounds are 1, so after clamping every cutVer is 1 and the BASEVERSION tests in
        /// pack, unpack and load pass.
        /// </summary>
        public static readonly uint CURRVERSION = 1;


        /// <summary>
        /// Leaves iBattleid and iResult untouched (both 0 on a new object) and reports
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        //
        // API For Packing
        //
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            // A null array is tested before GetLength is called on it. A size larger than the
            // array returns TDR_ERR_INVALID_BUFFER, while a size equal to the array length is
            // allowed.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are assigned only after a successful pack, so a failed pack
            // leaves the caller's usedSize unchanged.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //
        // API For Packing
        //
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Worked: a cutVer of 0 or 9 becomes CURRVERSION, which is 1, and a cutVer of 1 is
            // kept.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            // Fields are written in declaration order, iBattleid then iResult, and unpack and load
            // read them in that same order, so the two sides must change together. A break on the
            // first failed write skips the later field.
            do
            {
                // [iBattleid]
                iRet = destBuf.writeInt32(iBattleid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // [iResult]
                iRet = destBuf.writeInt32(iResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while (false);

            return iRet;
        }

        //
        // API For Unpacking
        //
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is filled in even when the inner unpack returned an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        //
        // API For Unpacking
        //
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            // Worked: if iBattleid reads fine but iResult fails, iBattleid already holds the new
            // value while iResult keeps its old one.
            do
            {
                // [iBattleid]
                iRet = srcBuf.readInt32(ref iBattleid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // [iResult]
                iRet = srcBuf.readInt32(ref iResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while (false);

            return iRet;
        }


        //
        // API For Loading
        //
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        //
        // API For Loading
        //
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // This is called on srcBuf before anything is read, which is the only difference from
            // unpack; the two readInt32 calls follow in the same order.
            srcBuf.disableEndian();


            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            do
            {
                // [iBattleid]
                iRet = srcBuf.readInt32(ref iBattleid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // [iResult]
                iRet = srcBuf.readInt32(ref iResult);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while (false);

            return iRet;
        }


        //
        // API For Dumping
        //
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives the visual text whatever result the inner visualize gave.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        //
        // API For Dumping
        //
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints both fields in decimal and in pack order, each under its own label; the first
            // printing error is returned at once and skips the rest.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleid]", "{0:d}", iBattleid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        //
        // API For GetSizeInfo
        // 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            // Only the array length and size are checked here before the array is wrapped and
            // passed on.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }

        //
        // API For GetSizeInfo
        // 
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this code for any input and never sets sizeInfo.
            return TdrError.ErrorType.TDR_ERR_CANNOT_GET_OFFSET;
        }

        /// <summary>
        /// First field on the wire; read back before iResult.
        /// </summary>
        public Int32 iBattleid;
        /// <summary>
        /// Second field on the wire; it is moved only after iBattleid succeeded.
        /// </summary>
        public Int32 iResult;

    };
}
