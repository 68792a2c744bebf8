/*
 * Serializes a level-difficulty drop entry (item type, ID, star level and display priority) to and
 * from byte buffers through the tsf4g TDR buffer classes, and prints it as text. Each byte-array
 * overload checks its arguments, wraps the array in a TdrReadBuf or TdrWriteBuf, and hands off to
 * the overload taking that buffer. pack, unpack and load handle the same field order: three UInt32
 * values, then one byte. Every step returns the first TDR error it meets.
 */
using System;
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace RESINFO
{
    /// <summary>
    /// The public fields are the whole state and are written and read directly.
    /// </summary>
    public class LevelDifficultyDropItem : tsf4g_csharp_interface
    {
        public UInt32 dwItemType;
        public UInt32 dwID;
        public UInt32 dwStarLevel;
        public byte bDisplayPriority;
        public LevelDifficultyDropItem()
        {
        }
        /// <summary>
        /// Leaves every field as it is and reports success.
        /// </summary>
        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A size larger than the array is rejected before any buffer is built, as is a null or
            // empty array.
            if( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)){
                return ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            ErrorType iRet = pack(ref destBuf,cutVer);
            // buffer and usedSize change only on success, so after a failure the caller's array
            // reference and usedSize are as they were.
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // Clamps the requested version: 0 or anything above CURRVERSION becomes CURRVERSION.
            // With both constants at 1, a cutVer of 0 or 5 becomes 1 and then passes the
            // BASEVERSION check.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_INVALID_VERSION;
            }

            // Field order here must match the read order in unpack and load, or data packed here
            // decodes into the wrong fields.
            iRet = destBuf.writeUInt32
            ( dwItemType);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32
            ( dwID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32
            ( dwStarLevel);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8
            ( bDisplayPriority);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)){
                return ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpacking succeeded, so after an error it shows how
            // far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_INVALID_VERSION;
            }

            // Each read writes straight into a field, so if a later read fails, the fields read
            // before it already hold new values and the rest keep old ones.
            iRet = srcBuf.readUInt32
            (ref dwItemType);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32
            (ref dwID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32
            (ref dwStarLevel);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8
            (ref bDisplayPriority);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
                
        public ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)){
                return ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            // As in unpack, usedSize is copied from the read buffer even when load fails.
            ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calling disableEndian on the buffer before reading is the only difference between
            // load and unpack. Because srcBuf is passed by ref, the caller's buffer keeps this
            // setting afterwards.
            srcBuf.disableEndian();

            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_INVALID_VERSION;
            }

            iRet = srcBuf.readUInt32
            (ref dwItemType);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32
            (ref dwID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32
            (ref dwStarLevel);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8
            (ref bDisplayPriority);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            // Builds the text in a fresh TdrVisualBuf and copies it into buffer even when a field
            // fails to print, so a partial listing can come back with an error.
            ErrorType iRet = visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            
            // The UInt32 fields print in decimal with {0:d}.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemType]", "{0:d}", dwItemType);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", dwStarLevel);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The byte prints as two lowercase hex digits with a 0x prefix, so a priority of 10
            // shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisplayPriority]", "0x{0:x2}", bDisplayPriority);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
        
        public ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array or a size longer than the array, then delegates, so every
            // other call ends with the not-implemented result below.
            if( buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)){
                return ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            // Always returns TDR_ERR_HAVE_NOT_IMPLEMENTED and leaves sizeInfo unchanged.
            return ErrorType.TDR_ERR_HAVE_NOT_IMPLEMENTED;
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load.
        /// </summary>
        public static readonly UInt32 BASEVERSION = ((1));
        public static readonly UInt32 CURRVERSION = ((1));

    }
}
