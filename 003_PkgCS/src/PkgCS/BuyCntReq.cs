/*
 * Serializes and deserializes a single one-byte count through the TDR buffer classes. The
 * byte-array overloads check the array, wrap it in a read or write buffer, and delegate to the
 * buffer overloads. They then report how many bytes were used. Each buffer overload first clamps
 * the requested cut version between BASEVERSION and CURRVERSION, then reads or writes bBuyCnt. The
 * visualize methods render the field as hex text, and getSizeInfo reports that no size info is
 * defined.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /*BuyCntReq */
    public class BuyCntReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so every cutVer passed to pack, unpack or load resolves to
        /// version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The only data field, carried on the wire as exactly one unsigned byte, so its value
        /// ranges from 0 to 255.
        /// </summary>
        public byte bBuyCnt;

        /*construct*/ 
        public BuyCntReq() 
        { 
        } 

        /// <summary>
        /// Does no initialization and always reports success; bBuyCnt keeps whatever value it
        /// already holds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/
            // Rejects a null or empty array, or a size larger than the array; for example, size 4
            // with a 2-byte array fails before anything is written.
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer and usedSize change only on success; after a failed pack,
                // usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /*pack*/ 
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION; for example,
                // cutVer 5 becomes 1.
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Writes bBuyCnt as one byte and passes any buffer error straight back to the caller.
            if ((ret = destBuf.writeUInt8(bBuyCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/ 
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpacking fails, so it reports how far the
            // read got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reading overwrites bBuyCnt in place, so this instance is changed by a successful
            // unpack.
            if ((ret = srcBuf.readUInt8(ref bBuyCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/ 
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Called before the version check and the read, so it takes effect even when the
            // method returns early with an error; otherwise load matches unpack.
            srcBuf.disableEndian();

            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if ((ret = srcBuf.readUInt8(ref bBuyCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /*visualize*/ 
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {/*for c*/ 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            // The text is copied out even when printing failed, so the caller may receive partial
            // output together with the error.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the label [bBuyCnt] and the value as two lowercase hex digits; for example, a
            // count of 10 prints as 0x0a.
            if ((ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyCnt]", "0x{0:x2}", bBuyCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /*getSizeInfo*/ 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {/*for c*/ 
            // A size beyond the array length, or an empty array, yields the invalid-buffer error.
            if (0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
            // sizeInfo.
            return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } 
} /*end of namespace*/ 
