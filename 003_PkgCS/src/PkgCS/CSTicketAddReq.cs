/*
 * Carries two signed 32-bit values, a type selector and an amount, and encodes them in the order
 * iTicketType then iAddValue. Each byte[] entry point validates the array and size, wraps it in a
 * TDR read or write buffer and calls the matching buffer overload. That overload clamps cutVer
 * before it touches any field. Every step returns the first non-success code it gets. visualize
 * prints both fields as decimal lines, and getSizeInfo supplies no size.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSTicketAddReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both fields are left at 0, which lies inside the declared range of iTicketType; nothing
        /// else needs setting up because there is no nested structure.
        /// </summary>
        public CSTicketAddReq()
        {
            return ;
        }

        /// <summary>
        /// Does no work and reports success; it neither zeroes nor checks iTicketType and
        /// iAddValue.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // With a 16-byte array, size 8 passes and size 20 fails with
            // TDR_ERR_INVALID_BUFFER_PARAMETER; a null or empty array fails whatever size is
            // given.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Callers can pass 0 to mean the current version; with BASEVERSION and CURRVERSION
            // both 1, every cutVer ends up as 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = destBuf.writeInt32(this.iTicketType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // iAddValue is written straight after iTicketType with no range check, so a type
            // outside 0..2 or a negative amount is encoded as given.
            iRet = destBuf.writeInt32(this.iAddValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is taken from the read buffer whether or not the decode succeeded, so a
            // short input still updates it.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iTicketType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // If reading iTicketType fails, iAddValue keeps its old value; if this read fails,
            // iTicketType already holds the newly read one.
            iRet = srcBuf.readInt32(ref this.iAddValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load switches off the read buffer's endian handling before it reads
            // the same two fields in the same order.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iTicketType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iAddValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // buffer is replaced with whatever text was produced, including when the call fails
            // partway.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTicketType]", "{0:d}", this.iTicketType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Both lines use indent and separator exactly as given, since there is no nested
            // structure that needs a deeper level.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddValue]", "{0:d}", this.iAddValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

             return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iTicketType;   /* <desc="注意iTicketType为0表示金币，为1表示荣耀值，为2表示体力", range="0,2" unit=""/> */
        public int iAddValue;   /* <desc="增加相应属性的数值", range="-2147483648,2147483647" unit=""/> */
    }
}
