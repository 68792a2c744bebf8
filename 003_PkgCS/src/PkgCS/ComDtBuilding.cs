/*
 * Serializes a building record to and from a TDR byte stream and renders it as indented text. Each
 * byte-array overload checks its arguments, wraps the array in a TdrReadBuf or TdrWriteBuf and
 * then calls the matching buffer overload. The buffer overload clamps the requested version and
 * reads or writes the scalar fields in one fixed order, returning at the first library error.
 * bBdType is always handled before stBdData and is passed to it as an Int64 selector, so the
 * nested data is processed according to the type value already written or read. bIsInvite appears
 * on the wire only at version 13.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class ComDtBuilding:tsf4g_csharp_interface
    {
        /// <summary>
        /// Creating stBdData here lets pack, unpack, load and visualize call into it without a null
        /// check, while the scalar fields start at zero.
        /// </summary>
        public ComDtBuilding()
        {
            stBdData = new ComDtBuildingData();
        }

        /// <summary>
        /// Does no initialisation and always reports TDR_NO_ERROR, so the field defaults come from
        /// the constructor and from C# zero-initialisation.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            return terrno;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before anything is
        /// written. buffer and usedSize are written back only on success, so after a failure
        /// usedSize keeps whatever value the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((null == buffer)||(0 == buffer.GetLength(0))) 
            || (size > buffer.GetLength(0)))
              return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
           TdrError.ErrorType __ret = pack(ref destBuf, cutVer);
           if(__ret == TdrError.ErrorType.TDR_NO_ERROR)
           {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
           }
           return __ret;
       }

        /// <summary>
        /// Fields are written in declaration order, and unpack and load read them back in exactly
        /// that order, so reordering any write breaks every reader. A cutVer of 0 or above
        /// CURRVERSION means the current version.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 becomes 13 and cutVer 20 becomes 13, while cutVer 12 is kept and
            // later leaves bIsInvite out of the output.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
            }
            // Each write returns at the first error, so the bytes written so far stay in destBuf
            // and the rest of the record is not written.
            terrno = destBuf.writeUInt32(dwLandNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeInt32(iNPCIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeInt32(iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeInt32(iPostion);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeUInt8(bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeUInt32(dwCdTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeUInt8(bBdType);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }



            // Packing for a cutVer older than VERSION_bIsInvite omits the flag's byte entirely.
            // For example, cutVer 12 writes the seven fixed fields followed directly by stBdData,
            // while 13 puts one byte between bBdType and stBdData.
            if (cutVer < VERSION_bIsInvite)
            {
            }
            else
            {




                terrno = destBuf.writeUInt8(bIsInvite);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                     return terrno;
                }


            }



            {



                // bBdType is already in the stream at this point, so a reader has the selector
                // before it reaches stBdData. The widened Int64 copy is what stBdData receives as
                // that selector.
                Int64 bBdType_d = bBdType;
            terrno = stBdData.pack(bBdType_d, ref destBuf, cutVer);
            };
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }

        /// <summary>
        /// usedSize is set even when unpacking fails, so the caller can see how far the read got
        /// before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (((null == buffer)||(0 == buffer.GetLength(0))) 
            || (size > buffer.GetLength(0)))
              return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType __ret = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return __ret;
       }

        /// <summary>
        /// Mirrors pack field for field, reading straight into this object. A failure partway
        /// leaves the earlier fields overwritten and the later ones holding their previous values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
            }
            terrno = srcBuf.readUInt32(ref dwLandNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iNPCIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iPostion);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt32(ref dwCdTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bBdType);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            if (cutVer < VERSION_bIsInvite)
            {
            }
            else
            {



                terrno = srcBuf.readUInt8(ref bIsInvite);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }


            }

            // Data older than VERSION_bIsInvite has no flag byte, so the field is forced to 0.
            // Without this reset, an object reused across unpacks would keep the flag from an
            // earlier, newer record.
            if (cutVer < VERSION_bIsInvite)
            {
                bIsInvite = 0;
            }
            {
                // bBdType has to be decoded before this call, because that value selects how
                // stBdData is read.
                Int64 bBdType_s = bBdType;
                terrno = stBdData.unpack(bBdType_s, ref srcBuf, cutVer);
            };
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (((null == buffer)||(0 == buffer.GetLength(0))) 
            || (size > buffer.GetLength(0)))
              return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType __ret = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return __ret;
       }

        /// <summary>
        /// Reads the same field sequence as unpack, but first calls disableEndian on the read
        /// buffer, which unpack does not do. Because srcBuf is passed by ref, that setting stays on
        /// the caller's buffer after return.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
            }
            terrno = srcBuf.readUInt32(ref dwLandNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iNPCIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref iPostion);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt32(ref dwCdTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bBdType);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            if (cutVer < VERSION_bIsInvite)
            {
            }
            else
            {



                terrno = srcBuf.readUInt8(ref bIsInvite);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }


            }

            // This is the same reset as in unpack, so a load of older-version data does not keep a
            // stale bIsInvite.
            if (cutVer < VERSION_bIsInvite)
            {
                bIsInvite = 0;
            }
            {
                Int64 bBdType_l = bBdType;
                terrno = stBdData.load(bBdType_l, ref srcBuf, cutVer);
            };
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }



        /// <summary>
        /// The text is built in a fresh TdrVisualBuf and copied out even if an error stopped the
        /// output partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Every field is printed regardless of version, including bIsInvite. Byte fields use
        /// two-digit hex and the rest use decimal, so a bState of 10 prints as 0x0a.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLandNumber]", "{0:d}", dwLandNumber);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNPCIndex]", "{0:d}", iNPCIndex);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPostion]", "{0:d}", iPostion);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", bState);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCdTime]", "{0:d}", dwCdTime);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBdType]", "0x{0:x2}", bBdType);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsInvite]", "0x{0:x2}", bIsInvite);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBdData]", true);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
           Int64 __condition_bBdType = bBdType;
            // stBdData is nested one level deeper than its header line, so indent 2 becomes 3. A
            // negative indent is passed through unchanged rather than incremented.
            if (indent < 0)
                terrno = stBdData.visualize(__condition_bBdType, ref destBuf, indent, separator);
            else
                terrno = stBdData.visualize(__condition_bBdType, ref destBuf, indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }
            return terrno;
        }

        /// <summary>
        /// Checks only the array length and size, then defers to the overload below, which never
        /// computes a size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ( (0 == buffer.GetLength(0))     || (size > buffer.GetLength(0)))
              return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
           TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType __ret = getSizeInfo(destBuf, ref sizeInfo);
           return __ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_FIELD_NOT_SUPPORT_SIZEINFO and leaves sizeInfo untouched, so
        /// callers cannot use it to find the length of this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_ERR_FIELD_NOT_SUPPORT_SIZEINFO;
            return terrno;
        }



















        /// <summary>
        /// A cutVer below BASEVERSION is refused as obsolete. CURRVERSION is both the default and
        /// the upper bound for every pack, unpack and load call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 13;
        public uint dwLandNumber;
        public int iNPCIndex;
        public int iLevel;
        public int iPostion;
        public byte bState;
        public uint dwCdTime;
        public byte bBdType;
        /// <summary>
        /// Equal to CURRVERSION, so bIsInvite is encoded only when the current version is in
        /// effect.
        /// </summary>
        public static readonly uint VERSION_bIsInvite = 13;
        public byte bIsInvite;
        public ComDtBuildingData stBdData;
    };

}
