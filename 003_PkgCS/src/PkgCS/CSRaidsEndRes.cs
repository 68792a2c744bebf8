/*
 * Defines a response message made of an int result and a nested RaidsEndAward, and converts it to
 * and from TDR buffers and text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. That overload writes or reads
 * iRet first, then passes the nested award to its own method of the same kind with the same
 * clamped cutVer. The iRet-then-award order must match across pack, unpack and load. Errors come
 * back as TdrError.ErrorType values, and the sequence stops at the first failing step.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS {
// CSPkg
public class CSRaidsEndRes: tsf4g_csharp_interface {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Result field; inside the methods a local also named iRet holds the error code, so this field
    /// is reached as this.iRet and that prefix must be kept.
    /// </summary>
    public int iRet;
    /// <summary>
    /// Created in the constructor so pack, unpack, load and visualize can call into it directly.
    /// </summary>
    public RaidsEndAward stRaidsEndAward;


    public CSRaidsEndRes () {
    stRaidsEndAward = new RaidsEndAward();
    }

    public TdrError.ErrorType construct() {
        // This local shadows the iRet field and holds only an error code.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
        // Null, empty and undersized arrays all map to TDR_ERR_ARG_SIZE_GT_BUFFER here.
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

        // With CURRVERSION at 1, a cutVer of 0 or any value above 1 becomes 1, so every accepted
        // call packs at version 1.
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
        // The award receives the already clamped cutVer, so it packs at the same version as this
        // message.
        iRet = stRaidsEndAward.pack (ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
            return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARG_SIZE_GT_BUFFER);
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;

        TdrError.ErrorType iRet = unpack ( ref srcBuf, cutVer );
        // usedSize comes from the read buffer even after a failed unpack.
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
        // Must follow iRet to match the order in which pack writes the fields.
        iRet = stRaidsEndAward.unpack ( ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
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
        // The endian setting is changed on the same buffer that is passed down to the nested
        // award's load.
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
        // The award is read with its own load, not unpack, so the whole message is decoded in the
        // same mode.
        iRet=stRaidsEndAward.load (ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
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
        // Prints a header line for the nested award before the award prints its own fields.
        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stRaidsEndAward]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // A negative indent is passed through unchanged; otherwise the award prints one level
        // deeper, so indent 2 becomes 3.
        if (0 > indent) {
            iRet = stRaidsEndAward.visualize (ref destBuf,  indent, separator);
        } else {
            iRet = stRaidsEndAward.visualize (ref destBuf,  indent+1, separator);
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

        // Always reports that this type carries no version indicator, so no size is derived from
        // the buffer.
        return (TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_NO_ERROR_VERSION_INDICATOR);
    }

};
} // namespace PkgCS
