/*
 * Chooses among three channel contexts by selector: 0 uses stJ2, 1 uses stXiaomi, and 3 or 4 use
 * stYiJie. Any other value (2, negatives, 5 and up) touches nothing and returns TDR_NO_ERROR.
 * Every operation takes the selector from the caller, and the selector itself is never written to
 * the buffer, so a reader must supply the same value that was used to pack. construct, unpack and
 * load create the chosen member when it is null. pack and visualize instead fail with
 * TDR_ERROR_NOT_ALLOC_SPACE when the member is missing.
 */
using System;
using System.Net.Sockets;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSChannelContext
{
    /// <summary>
    /// All three members start null. A member created for an earlier selector stays set when a
    /// later call uses a different selector.
    /// </summary>
    public CSJ2Context stJ2;
    public CSStrContext stXiaomi;
    public CSStrContext stYiJie;
    public CSChannelContext()
    {
        this.stJ2 = null;
        this.stXiaomi = null;
        this.stYiJie = null;
    }

    public TdrError.ErrorType construct(Int64 selector)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // construct reuses an existing member and only calls its construct, so calling twice with
        // selector 1 keeps the same stXiaomi object.
        if (0 == selector)
        {
            if (null == stJ2)
            {
                stJ2 = new CSJ2Context();
            }
            iRet = stJ2.construct();
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (1 == selector)
        {
            if (null == stXiaomi)
            {
                stXiaomi = new CSStrContext();
            }
            iRet = stXiaomi.construct();
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (3 <= selector && selector <= 4)
        {
            // Selectors 3 and 4 both map to stYiJie, so the two values share one CSStrContext
            // field.
            if (null == stYiJie)
            {
                stYiJie = new CSStrContext();
            }
            iRet = stYiJie.construct();
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }

    public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // An empty array, or a size larger than the array, is reported as
        // TDR_ERR_INDEX_OUTOFF_BOUND before any write buffer is built.
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
        // buffer and usedSize are only replaced when packing succeeds.
        if (iRet == 0)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
    {
        // A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION before the BASEVERSION
        // check, and the clamped value is what the member's pack receives.
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == selector)
        {
            // pack never allocates. Packing selector 0 before construct, unpack or load has filled
            // stJ2 fails with TDR_ERROR_NOT_ALLOC_SPACE, and nothing is written.
            if (null == stJ2) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            iRet = stJ2.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (1 == selector)
        {
            if (null == stXiaomi) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            iRet = stXiaomi.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (3 <= selector && selector <= 4)
        {
            // The same rule applies to stYiJie: packing selector 3 or 4 needs it to exist already.
            if (null == stYiJie) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            iRet = stYiJie.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }

    public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);
        // usedSize is set whether or not the member unpacked cleanly, so on error it reports the
        // read buffer's used size at that point.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    {
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == selector)
        {
            if (null == stJ2)
            {
                // The member is created on demand, so a fresh CSChannelContext can be unpacked
                // without calling construct first; an existing member is reused.
                stJ2 = new CSJ2Context();
            }
            iRet = stJ2.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (1 == selector)
        {
            if (null == stXiaomi)
            {
                stXiaomi = new CSStrContext();
            }
            iRet = stXiaomi.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (3 <= selector && selector <= 4)
        {
            if (null == stYiJie)
            {
                // stXiaomi and stYiJie are separate CSStrContext objects, so unpacking selector 3
                // never touches stXiaomi.
                stYiJie = new CSStrContext();
            }
            iRet = stYiJie.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }

    public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        // Sets usedSize the same way unpack's wrapper does, even when load fails.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called before anything else, including the version check; the selector
        // dispatch then follows the same pattern as unpack, allocating the member on demand.
        srcBuf.disableEndian();
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == selector)
        {
            if (null == stJ2)
            {
                stJ2 = new CSJ2Context();
            }
            iRet = stJ2.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (1 == selector)
        {
            if (null == stXiaomi)
            {
                stXiaomi = new CSStrContext();
            }
            iRet = stXiaomi.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (3 <= selector && selector <= 4)
        {
            if (null == stYiJie)
            {
                stYiJie = new CSStrContext();
            }
            iRet = stYiJie.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }

    /// <summary>
    /// Renders only the selected member into a new TdrVisualBuf. The text is handed back through
    /// buffer even when an error occurred partway.
    /// </summary>
    TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == selector)
        {
            if (null == stJ2) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            // Prints the member's label at the caller's indent, then renders its fields one level
            // deeper; a negative indent is passed through unchanged instead of incremented.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJ2]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stJ2.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stJ2.visualize(ref destBuf, indent + 1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (1 == selector)
        {
            if (null == stXiaomi) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXiaomi]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stXiaomi.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stXiaomi.visualize(ref destBuf, indent + 1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        else if (3 <= selector && selector <= 4)
        {
            // Visualizing selector 3 or 4 before stYiJie exists fails; unlike unpack and load,
            // this path does not allocate the member.
            if (null == stYiJie) return TdrError.ErrorType.TDR_ERROR_NOT_ALLOC_SPACE;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stYiJie]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stYiJie.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stYiJie.visualize(ref destBuf, indent + 1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }
    /// <summary>
    /// Both version bounds are 1, so after clamping every cutVer passed to a member is 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}
}
