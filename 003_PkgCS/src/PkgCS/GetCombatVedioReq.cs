/*
 * Holds a request made of a byte count and a 30-byte array of combat indexes, and converts it to
 * and from a TDR byte stream or to text. The array-taking overloads validate the caller's array,
 * wrap it and call the buffer-taking overloads. pack and unpack move the count and then exactly
 * bCombatcnt bytes of szCombatidx, rejecting a count over 30, while load moves the count and then
 * all 30 bytes. visualize prints the count and then the used bytes.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // def of tdr_metalibv1::GetCombatVedioReq::GetCombatVedioReq
    public class GetCombatVedioReq:tsf4g_csharp_interface
{
    //////////////////////////////////////////
    // variable
    public byte bCombatcnt;
    /// <summary>
    /// Only the first bCombatcnt bytes are used by pack, unpack and visualize; the rest are left as
    /// they are.
    /// </summary>
    public byte[] szCombatidx;

    //////////////////////////////////////////
    // constructor
    public GetCombatVedioReq()
    {
        // The size expression rounds 30 up to an even number: (30+2-1)/2*2 is 31/2*2, which in
        // integer arithmetic is 15*2 = 30, so the array holds exactly the 30 entries the loops can
        // index.
        szCombatidx = new byte[(30+2-1)/2*2];
    }


    //////////////////////////////////////////
    // Versions
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    //////////////////////////////////////////
    // construct
    public TdrError.ErrorType construct()
    {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         
        return iRet;
    }


    //////////////////////////////////////////
    // pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size past its end, returns TDR_ERR_INVALID_PARAMETER.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            // Written back only when the inner pack succeeds.
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    //////////////////////////////////////////
    // inline pack
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            // With both constants at 1, the clamp above turns 0 and any larger cutVer into 1, so
            // no input reaches this return.
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        iRet = destBuf.writeUInt8(bCombatcnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The count byte is already in destBuf if this check fails; counts 0 to 30 pass, and a
        // count of 0 sends the count byte alone.
        if (30 < bCombatcnt)
        {
            return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_TO_VAIRABLE_OVER_MAX;
        }
        for (int i=0; i < bCombatcnt; i++)
        {
            // Each index goes out as one byte, so a count of 4 gives a five-byte message.
            iRet = destBuf.writeUInt8(szCombatidx[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }


    //////////////////////////////////////////
    // unpack
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    //////////////////////////////////////////
    // inline unpack
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        iRet = srcBuf.readUInt8(ref bCombatcnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // When this returns, bCombatcnt already holds the rejected value and szCombatidx is
        // unchanged.
        if (30 < bCombatcnt)
        {
            return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_TO_VAIRABLE_OVER_MAX;
        }
        for (int i=0; i < bCombatcnt; i++)
        {
            // Passing the array element by ref lets the reader store straight into szCombatidx;
            // entries past the count keep their earlier values.
            iRet = srcBuf.readUInt8(ref szCombatidx[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }


    //////////////////////////////////////////
    // load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
       if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    //////////////////////////////////////////
    // load
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        iRet = srcBuf.readUInt8(ref bCombatcnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // load ignores bCombatcnt here and always consumes 30 bytes, so its input must hold the
        // full fixed-size array; it also makes no range check on the count, unlike unpack.
        for (int i=0; i < 30 ; i++)
        {
            iRet = srcBuf.readUInt8(ref szCombatidx[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }


    //////////////////////////////////////////
    // visualize
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent , separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bCombatcnt]", "0x{0:x2}", bCombatcnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        if (30 < bCombatcnt)
        {
            return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_TO_VAIRABLE_OVER_MAX;
        }
        // printArray is called with the count, then the loop writes each byte as 0x plus two hex
        // digits and adds no separator between values, so bytes 1 and 10 come out as 0x010x0a; a
        // single separator follows the last one.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCombatidx]", bCombatcnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        for (int i=0; i<bCombatcnt; i++)
        {
            iRet = destBuf.sprintf("0x{0:x2}", szCombatidx[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // size-related functions
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // An empty array or a size past its end returns TDR_ERR_INVALID_PARAMETER.
        if ( buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_ERROR_TYPE for any input and leaves sizeInfo unset.
        return TdrError.ErrorType.TDR_ERR_ERROR_TYPE ;
    }
    }
}
