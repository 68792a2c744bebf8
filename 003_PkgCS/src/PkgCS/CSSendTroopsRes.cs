/*
 * Holds a two-field response, a result code and a troop id, and converts it between object fields,
 * a byte buffer and readable text. Each byte[] entry point checks its arguments, wraps the array
 * in a TDR read or write buffer and passes it to the overload that does the field-by-field work,
 * then reports how many bytes were used. pack and unpack handle nResult before dwTroopId, so both
 * sides must agree on that order. load reads the same order after calling disableEndian on the
 * source buffer. Every step returns a TdrError code instead of throwing, and the first failing
 * step ends the call.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSSendTroopsRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with
        /// both at 1, only version 1 exists.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int16 nResult;
        public UInt32 dwTroopId;
        public CSSendTroopsRes ()
        {
        }

        /// <summary>
        /// Assigns no field values, so nResult and dwTroopId keep whatever they already hold, which
        /// is zero on a new instance.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size larger than the array, returns
            // TDR_ERR_INVALID_PARAMETER before anything is written.
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success, so a failed pack leaves the
                // caller's usedSize as it was.
                buffer = destBuf.getBeginPtr ();
                usedSize = destBuf.getUsedSize ();
            }
            return iRet;
        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than CURRVERSION, is clamped to CURRVERSION. With both
            // constants at 1, every input ends as 1 (0 → 1, 5 → 1), so the BASEVERSION test below
            // can only fail if the constants change.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            // Writes nResult and then dwTroopId; unpack and load read in the same order, so
            // reordering here breaks both.
            iRet = destBuf.writeInt16 (nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32 (dwTroopId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, showing how far reading got before the
            // error.
            usedSize = srcBuf.getUsedSize ();
            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            iRet = srcBuf.readInt16 (ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32 (ref this.dwTroopId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();
            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // load differs from unpack only in calling disableEndian on srcBuf before the reads;
            // the version handling and field reads are otherwise identical.
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            iRet = srcBuf.readInt16 (ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32 (ref this.dwTroopId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize (ref String buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();
            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as a labelled decimal through printVariable, in the same order
            // as the binary layout.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwTroopId]", "{0:d}", dwTroopId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // This check has no null test, unlike pack and unpack, so a null buffer throws from
            // GetLength instead of returning an error code.
            if (0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf refBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo (refBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_NO_IMPLEMENT_VALUE without reading srcBuf, and sizeInfo is left as
            // passed in.
            return TdrError.ErrorType.TDR_ERR_NO_IMPLEMENT_VALUE;
        }
    }
}
