/*
 * Moves a record of four unsigned 32-bit values between byte arrays and the TDR read and write
 * buffers, and prints it as labelled text. Each byte-array entry point checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf, and hands off to its buffer overload. That overload clamps the
 * requested version and then handles the fields in the fixed order dwID, dwLevel, dwStarLevel,
 * dwEnhancelLevel. pack writes this layout, while unpack and load read it back, with load first
 * calling disableEndian on its buffer. Every field-handling method must keep the same order, or
 * packed data lands in the wrong fields.
 */
using System; 
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class AssistInTower:tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so any cutVer is clamped to 1 and the BASEVERSION check below can
        /// never reject a call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Each field takes four bytes in the stream, so one packed record is 16 bytes.
        /// </summary>
        public uint dwID;
        public uint dwLevel;
        public uint dwStarLevel;
        public uint dwEnhancelLevel;
        public AssistInTower()
        {
        }
        /// <summary>
        /// Leaves every field untouched and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected with
        /// TDR_ERR_INVALID_PARAM before anything is written. usedSize and the returned buffer are
        /// only assigned when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize,uint cutVer)
        {
            if (null == buffer)
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (0 == buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = pack(ref  destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Hands back the write buffer's storage and the count of bytes written, so the
                // caller sees the packed data through its own buffer variable.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

        
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means "current", and a value above CURRVERSION is lowered. For
            // example, 0 and 5 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer =  CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;

            // The first write that fails returns its error at once, and the remaining fields are
            // not written.
            iRet = destBuf.writeUInt32(  dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(  dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(  dwStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(  dwEnhancelLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

        
            return iRet;
        }
        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, so it reports how far the read
        /// buffer advanced before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if (null == buffer)
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (0 == buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = unpack(ref  srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

        
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer =  CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;

            // Reads follow the same order as pack, so a record packed by pack unpacks into the
            // same fields.
            iRet = srcBuf.readUInt32(ref  dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwEnhancelLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer)
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (0 == buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// disableEndian is called on the supplied buffer before any read. Apart from that, the
        /// version handling and field order match unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer =  CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;

            iRet = srcBuf.readUInt32(ref  dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref  dwEnhancelLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// A fresh TdrVisualBuf collects the text. The string is assigned even on error, so it then
        /// holds the lines printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

        
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Each field is printed under its bracketed name in decimal, using the caller's indent
            // and separator. Output stops at the first failing print.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]","{0:d}",dwID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]","{0:d}",dwLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]","{0:d}",dwStarLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEnhancelLevel]","{0:d}",dwEnhancelLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

        
            return iRet;
        }
        /// <summary>
        /// Only empty arrays and oversized sizes are rejected here. Any array that passes goes to
        /// the overload below, so the result is always TDR_ERR_NO_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( Byte[] buffer,int size,ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            else if (size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
            return iRet;
        }
        /// <summary>
        /// The record carries no size field, so this returns TDR_ERR_NO_SIZEINFO without reading
        /// srcBuf or changing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {

        
            return TdrError.ErrorType.TDR_ERR_NO_SIZEINFO;
        }
    }
}
