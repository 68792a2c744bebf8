/*
 * Defines a request message holding a level ID, a difficulty byte and, from version 114, an item
 * ID, and converts it to and from TDR buffers and text. The byte-array overloads check the array
 * and wrap it before calling the buffer overloads. Those overloads clamp cutVer and then handle
 * dwLevelID, bDifficulty and wItemID in that order. wItemID is written or read only when the
 * clamped cutVer is at least VERSION_wItemID, so the same code handles both the older, shorter
 * layout and the newer one. Errors come back as TdrError.ErrorType values at the first failing
 * step.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSRaidsSpeedUpReq: tsf4g_csharp_interface {
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// CURRVERSION equals VERSION_wItemID, so the default cutVer of 0 includes wItemID.
    /// </summary>
    public static readonly uint CURRVERSION = 114;
    public uint dwLevelID;
    public byte bDifficulty;
    /// <summary>
    /// Lowest cutVer at which wItemID is part of the layout.
    /// </summary>
    public static readonly uint VERSION_wItemID = 114;
    public ushort wItemID;


    public CSRaidsSpeedUpReq () {
    }

    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
        // Null, empty and too-short arrays all return TDR_ERR_ARG_SIZE_GT_BUFFER.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARG_SIZE_GT_BUFFER);
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size) ;

        TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            buffer = destBuf.getBeginPtr() ;
            // usedSize and buffer are updated only when pack succeeds.
            usedSize = destBuf.getUsedSize ();
        }

        return iRet;
    }

    public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer ) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // For example, a cutVer of 0 or 200 becomes 114 and includes wItemID, while a cutVer of
        // 100 stays 100 and omits it.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION ;
        }

        if (BASEVERSION > cutVer) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_USER_CUT_BELOW_BASE_VERSION);
        }


        iRet = destBuf.writeUInt32 ( dwLevelID );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeUInt8 ( bDifficulty );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // At cutVer 114 the body is a UInt32, a UInt8 and a UInt16; at cutVer 100 it stops after
        // the first two, two bytes shorter.
        if (VERSION_wItemID <= cutVer) {
            iRet = destBuf.writeUInt16 ( wItemID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARG_SIZE_GT_BUFFER);
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;

        TdrError.ErrorType iRet = unpack ( ref srcBuf, cutVer );
        // usedSize is set from the read buffer whether or not unpack succeeded.
        usedSize = srcBuf.getUsedSize ();

        return iRet;
    }


    public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer ) {

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION ;
        }

        if (BASEVERSION > cutVer) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_USER_CUT_BELOW_BASE_VERSION);
        }


        iRet = srcBuf.readUInt32 (ref dwLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt8 (ref bDifficulty);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Reader and writer must agree on cutVer, since the layouts on either side of version 114
        // differ by the two-byte wItemID.
        if (VERSION_wItemID <= cutVer) {
            iRet=srcBuf.readUInt16 (ref wItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        } else {
            // For the older layout, wItemID is set to 0 rather than keeping a value from an
            // earlier message.
            wItemID = 0;
        }

        return iRet;
    }


    public TdrError.ErrorType load ( ref byte[] buffer, int size,  ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARG_SIZE_GT_BUFFER);
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;

        TdrError.ErrorType iRet = load ( ref srcBuf, cutVer );
        usedSize = srcBuf.getUsedSize ();

        return iRet;
    }

    public TdrError.ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer) {
        // load differs from unpack only in turning off endian handling on the buffer before
        // reading.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION ;
        }

        if (BASEVERSION > cutVer) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_USER_CUT_BELOW_BASE_VERSION);
        }


        iRet=srcBuf.readUInt32 (ref dwLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet=srcBuf.readUInt8 (ref bDifficulty);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        if (VERSION_wItemID <= cutVer) {
            iRet=srcBuf.readUInt16 (ref wItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        } else {
            // Same reset to 0 as in unpack for layouts before 114.
            wItemID = 0;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize (ref string buffer, int indent, char separator) {
        TdrVisualBuf destBuf = new TdrVisualBuf ();

        TdrError.ErrorType iRet = visualize ( ref destBuf,  indent, separator);
        buffer = destBuf.getVisualBuf ();

        return iRet ;
    }


    public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwLevelID]", "{0:d}", dwLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // bDifficulty prints as two hex digits; for example, 3 shows as 0x03.
        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bDifficulty]", "0x{0:x2}", bDifficulty);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // wItemID is printed regardless of version, so data read in a pre-114 layout shows 0 here.
        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wItemID]", "{0:d}", wItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet ;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer,  int size, ref uint sizeInfo) {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARG_SIZE_GT_BUFFER);
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

        TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);


        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {

        // Always reports that this type has no version indicator.
        return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_NO_ERROR_VERSION_INDICATOR);
    }

};
} // namespace PkgCS
