/*
 * Serializes a fixed-layout record made of a nested PosData value, a 16-bit wResCfgID and two
 * 32-bit values, dwLastResNum and dwOwnerID, using the TDR read, write and visual buffers.
 * Byte-array overloads validate the array, wrap it and hand off to buffer overloads. Those clamp
 * cutVer, then process stCenter followed by the three scalars in declaration order, returning the
 * first error they meet. stCenter is always handled with CURRVERSION rather than the clamped
 * cutVer, which gives the same value while both constants are 1. pack, unpack, load and visualize
 * must keep one field order, because the bytes hold no tags.
 */
namespace PkgCS
{
    public class MapResBaseData:tsf4g_csharp_interface 
    {
        public PosData stCenter;
        public ushort wResCfgID;
        /// <summary>
        /// Both are written as 4 bytes and wResCfgID as 2, so the scalars add 10 bytes after
        /// whatever stCenter writes.
        /// </summary>
        public uint dwLastResNum;
        public uint dwOwnerID;

        /// <summary>
        /// Allocates stCenter once; construct, the serializers and visualize all call methods on it
        /// directly.
        /// </summary>
        public MapResBaseData ()
        {
            stCenter = new PosData();
        }
        /// <summary>
        /// Resets stCenter first and returns its error at once, leaving the three scalars unreset
        /// in that case.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = stCenter.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            wResCfgID = 0;
            dwLastResNum = 0;
            dwOwnerID = 0;
            return iRet;
        }
        /// <summary>
        /// Both are 1, so the clamping turns any cutVer (0, 1 or larger) into 1, and
        /// TDR_ERR_CUTVER_TOO_SMALL cannot occur with these values.
        /// </summary>
        public static readonly uint BASEVERSION=1;
        public static readonly uint CURRVERSION=1;
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// written back only when packing succeeds, so on failure usedSize keeps the caller's
        /// value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {

            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }



            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

            iRet = this.pack(ref destBuf,cutVer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }


            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 means the current version and cutVer 3 is capped, and both give 1.
            // The clamped value is checked here but is not what stCenter receives below.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // stCenter is packed with CURRVERSION whatever cutVer was; unpack and load do the
            // same, so the nested encoding version stays consistent across all three.
            iRet = stCenter.pack (ref destBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Layout after stCenter: 2 bytes wResCfgID, then 4 bytes dwLastResNum, then 4 bytes
            // dwOwnerID. unpack and load read them in exactly this order.
            iRet = destBuf.writeUInt16(wResCfgID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwLastResNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwOwnerID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Rejects the same bad arguments as pack. usedSize is assigned even when decoding fails,
        /// giving the read buffer's position where it stopped.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {

            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }



            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();


            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads mirror pack field by field. Nothing is rolled back on an error, so fields
            // decoded before a failing read keep their new values.
            iRet = stCenter.unpack (ref srcBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref wResCfgID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            iRet = srcBuf.readUInt32(ref dwLastResNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            iRet = srcBuf.readUInt32(ref dwOwnerID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Same validation and usedSize handling as the unpack wrapper, but it goes through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {

            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }



            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();


            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            // disableEndian is called on the source buffer before any read. After that, load
            // follows unpack's field order but uses stCenter.load.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCenter.load (ref srcBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref wResCfgID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            iRet = srcBuf.readUInt32(ref dwLastResNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            iRet = srcBuf.readUInt32(ref dwOwnerID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buffer even if rendering
        /// stopped on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCenter]" ,true);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            // A negative indent passes through unchanged; otherwise stCenter prints one level
            // deeper, e.g. indent 0 gives 1. The three scalars below stay at the caller's indent.
            if( 0 > indent)
            { 
                iRet = stCenter.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCenter.visualize(ref destBuf, indent + 1, separator);
            }
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            // The format "{0:d}" prints each unsigned field as a plain decimal number.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wResCfgID]" , "{0:d}", wResCfgID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }


            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastResNum]" , "{0:d}", dwLastResNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }


            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOwnerID]" , "{0:d}", dwOwnerID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Validates and wraps the array only to forward it; the result comes solely from the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( byte[] buffer, int size, ref uint sizeInfo)
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }



            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = getSizeInfo(srcBuf,ref sizeInfo);


            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, since this
        /// record has no size field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {



            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
