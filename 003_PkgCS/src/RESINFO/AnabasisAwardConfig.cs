/*
 * Holds a three-field record (dwId, wCostType, dwCost) and converts it to and from a TDR binary
 * buffer and a text dump. The byte-array overloads of pack, unpack and load check the array and
 * size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those
 * overloads read or write the fields in one fixed order and stop at the first error code. Each of
 * them first clamps cutVer against the two version constants. load differs from unpack only in
 * calling disableEndian on the read buffer first, and getSizeInfo never succeeds.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class AnabasisAwardConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so after the cutVer clamp in pack, unpack and
        /// load the version in use is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// pack, unpack, load and visualize all handle the fields in this declaration order: dwId,
        /// then wCostType, then dwCost.
        /// </summary>
        public uint dwId = 0;
        public ushort wCostType = 0;
        public uint dwCost = 0;

        public AnabasisAwardConfig ()
        {
        }

        /// <summary>
        /// Leaves the fields as they are and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack (/*OUT*/ ref byte[] buffer, /*IN*/ int size, /*OUT*/ ref int usedSize,
                            /*IN*/ uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. In each of these
            // cases the buffer and usedSize are left untouched.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are reassigned only on success. After a failed write the
                // caller's usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack (/*OUT*/ ref TdrWriteBuf destBuf,
                                        /*IN*/ uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 or above CURRVERSION is treated as the current version. For example, 0
            // becomes 1, 5 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER;
            }
        
            // A failing write returns its code at once, but any fields written before it remain in
            // destBuf.
            iRet = destBuf.writeUInt32(dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        public TdrError.ErrorType unpack (/*IN*/ ref byte[] buffer, /*IN*/ int size, /*OUT*/ ref int usedSize,
                            /*IN*/ uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading
            // got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        public TdrError.ErrorType unpack (/*IN*/ ref TdrReadBuf srcBuf, /*IN*/ uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER;
            }
        
        
            // Reads go straight into this object's fields. If a later read fails, the earlier
            // fields already hold the new values and the rest keep their old ones.
            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt16(ref wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        public TdrError.ErrorType load (/*IN*/ ref byte[] buffer, /*IN*/ int size, /*OUT*/ ref int usedSize,
                            /*IN*/ uint cutVer)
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

        public TdrError.ErrorType load (/*IN*/ ref TdrReadBuf srcBuf, /*IN*/ uint cutVer)
        {
            // This call comes before any read and is the only step that sets load apart from
            // unpack.
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER;
            }
        
            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt16(ref wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        public TdrError.ErrorType visualize (/*OUT*/ ref string buffer, /*IN*/ int indent, /*IN*/ char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives the text even if printing failed, so it may hold only the fields
            // printed before the error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize (/*OUT*/ ref TdrVisualBuf destBuf, /*IN*/ int indent, /*IN*/ char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Each field is printed in decimal under its bracketed name, using the caller's indent
            // and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostType]", "{0:d}", wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCost]", "{0:d}", dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (byte[] buffer, /*IN*/ int size, /*OUT*/ref uint sizeInfo)
        {
            // This overload checks only for an empty array and an oversized size before building
            // the read buffer.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (/*IN*/ TdrReadBuf srcBuf, /*OUT*/ref uint sizeInfo)
        {
            // Always returns TDR_ERR_APP_SYS_VAR and leaves sizeInfo unchanged, so the byte-array
            // overload gives the same result once its parameter checks pass.
            return TdrError.ErrorType.TDR_ERR_APP_SYS_VAR;
        }
   }
}
