/*
 * Serializes a two-field worker record, an Int64 llExpireTime and a one-byte bIsIdle, to and from
 * a TDR byte stream, and prints it as text. Byte-array overloads validate the array, wrap it and
 * call the buffer overloads, which clamp the version and handle the two fields in a fixed order,
 * returning at the first error. With BASEVERSION and CURRVERSION both 1, every accepted cutVer
 * becomes 1, so the layout never varies with version.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class ComDtBuildingWorkerNPC:tsf4g_csharp_interface
    {
        /// <summary>
        /// Does nothing and reports success. With no constructor, both fields start at zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            return terrno;
        }

        /// <summary>
        /// A null or empty array, or a size beyond the array's length, fails before any write.
        /// buffer and usedSize are written back only when packing succeeds.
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

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: a cutVer of 0, 1 or 5 becomes 1 here, so the obsolete-version check below
            // cannot trigger for this type.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
            }
            // llExpireTime goes first and bIsIdle second, and unpack and load read them in this
            // same order, so swapping the writes would misread every record.
            terrno = destBuf.writeInt64(llExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }




            terrno = destBuf.writeUInt8(bIsIdle);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                 return terrno;
            }


            return terrno;
        }

        /// <summary>
        /// usedSize is set even on failure, reporting how many bytes were consumed before the
        /// error.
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
            // If the expiry read fails, the method returns at once and bIsIdle keeps its previous
            // value.
            terrno = srcBuf.readInt64(ref llExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bIsIdle);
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
        /// Unlike unpack, this first disables the read buffer's endian handling. Because srcBuf is
        /// passed by ref, that setting persists for the caller's later reads.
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
            terrno = srcBuf.readInt64(ref llExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref bIsIdle);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }



        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// llExpireTime prints in decimal and bIsIdle as two-digit hex, so an idle flag of 1
        /// appears as 0x01.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llExpireTime]", "{0:d}", llExpireTime);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


           terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsIdle]", "0x{0:x2}", bIsIdle);
           if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            return terrno;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ( (0 == buffer.GetLength(0))     || (size > buffer.GetLength(0)))
              return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
           TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType __ret = getSizeInfo(destBuf, ref sizeInfo);
           return __ret;
        }

        /// <summary>
        /// Always reports that size info is unsupported and leaves sizeInfo unchanged. The array
        /// overload above adds only the length checks.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_ERR_FIELD_NOT_SUPPORT_SIZEINFO;
            return terrno;
        }












        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public Int64 llExpireTime;
        public byte bIsIdle;
    };

}
