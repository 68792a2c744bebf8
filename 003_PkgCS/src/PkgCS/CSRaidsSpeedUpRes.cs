/*
 * Defines a response message with an int result, a nested RaidsEndAward and, from version 114, a
 * nested RaidsByDiamondData, and converts it to and from TDR buffers and text. The byte-array
 * overloads check and wrap the array. The buffer overloads then clamp cutVer and process iRet, the
 * award and the diamond data in that order, passing the clamped cutVer down to each nested object.
 * When the version excludes the diamond data, readers call its construct method instead of reading
 * it. The first non-success TdrError.ErrorType from any step, nested ones included, is returned at
 * once.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSRaidsSpeedUpRes: tsf4g_csharp_interface {
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Equal to VERSION_stRaidsByDiamondData, so the default cutVer of 0 includes the diamond data.
    /// </summary>
    public static readonly uint CURRVERSION = 114;
    /// <summary>
    /// Result field; each method's local iRet error code shadows it, so it is accessed as
    /// this.iRet.
    /// </summary>
    public int iRet;
    public RaidsEndAward stRaidsEndAward;
    public static readonly uint VERSION_stRaidsByDiamondData = 114;
    public RaidsByDiamondData stRaidsByDiamondData;


    /// <summary>
    /// Both nested objects are created here, and the methods call into them directly.
    /// </summary>
    public CSRaidsSpeedUpRes () {
    stRaidsEndAward = new RaidsEndAward();
    stRaidsByDiamondData = new RaidsByDiamondData();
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
            usedSize = destBuf.getUsedSize ();
        }

        return iRet;
    }

    public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer ) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above 114 becomes 114; a cutVer of 50 stays 50 and drops the diamond
        // data.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION ;
        }

        if (BASEVERSION > cutVer) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_USER_CUT_BELOW_BASE_VERSION);
        }


        iRet = destBuf.writeInt32 ( this.iRet );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Nested objects receive the clamped cutVer, so they pack at the same version as this
        // message.
        iRet = stRaidsEndAward.pack (ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The diamond data is present only from version 114; older layouts end after the award.
        if (VERSION_stRaidsByDiamondData <= cutVer) {
            iRet = stRaidsByDiamondData.pack (ref destBuf, cutVer);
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
        // usedSize is taken from the read buffer whether or not unpack succeeded.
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


        iRet = srcBuf.readInt32 (ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = stRaidsEndAward.unpack ( ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        if (VERSION_stRaidsByDiamondData <= cutVer) {
            iRet = stRaidsByDiamondData.unpack ( ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        } else {
            // For older layouts, construct is called on the diamond data instead of reading it,
            // and any error it returns is passed back.
            iRet = stRaidsByDiamondData.construct ();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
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
        // The endian setting is changed on the buffer that is then passed to both nested loads.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION ;
        }

        if (BASEVERSION > cutVer) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_USER_CUT_BELOW_BASE_VERSION);
        }


        iRet=srcBuf.readInt32 (ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Nested objects are read with load rather than unpack, in the same order that unpack
        // uses.
        iRet=stRaidsEndAward.load (ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        if (VERSION_stRaidsByDiamondData <= cutVer) {
            iRet=stRaidsByDiamondData.load (ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        } else {
            // Same construct fallback as in unpack for layouts before 114.
            iRet = stRaidsByDiamondData.construct ();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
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

        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Each nested object gets a header line from printVariable before it prints its own
        // fields.
        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stRaidsEndAward]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // A negative indent passes through unchanged; otherwise nested fields print one level
        // deeper, so indent 0 becomes 1.
        if (0 > indent) {
            iRet = stRaidsEndAward.visualize (ref destBuf,  indent, separator);
        } else {
            iRet = stRaidsEndAward.visualize (ref destBuf,  indent+1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The diamond data is printed for every version, including when it was set by construct
        // rather than read.
        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stRaidsByDiamondData]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (0 > indent) {
            iRet = stRaidsByDiamondData.visualize (ref destBuf,  indent, separator);
        } else {
            iRet = stRaidsByDiamondData.visualize (ref destBuf,  indent+1, separator);
        }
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
