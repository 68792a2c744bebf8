/*
 * Holds one record of three string fields (szNickName, szPotrait, szGangName), a 16-bit wLevel and
 * a 32-bit dwTime, and converts it to and from bytes or a labelled text dump. pack frames each
 * string as a 32-bit length prefix followed by its bytes and a zero terminator, writing the
 * numeric fields raw between them. unpack reads that framing back, checking each prefix against
 * the unread bytes and the array size, then checking that the block ends in exactly one
 * terminator. load reads a prefix-free fixed layout of 128, 512, 2, 32 and 4 bytes instead. The
 * byte-array overloads validate arguments, wrap the array and delegate to the buffer overloads,
 * stopping at the first error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class GlobalGangDungeonFirst:tsf4g_csharp_interface
{
    /// <summary>
    /// The array lengths 128, 512 and 32 are the capacities unpack checks through GetLength, and
    /// they match the literals used in pack and load, so changing a size here means changing those
    /// literals too.
    /// </summary>
    public GlobalGangDungeonFirst()
    {
        szNickName = new byte[128];
        szPotrait = new byte[512];
        szGangName = new byte[32];
    }

    /// <summary>
    /// Succeeds without changing state; the field defaults come from the constructor and from C#
    /// zero-initialisation of wLevel and dwTime.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;




        return ret;
    }
    /// <summary>
    /// Rejects a null or empty array and a size beyond the array's length. buffer and usedSize are
    /// updated only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// The field order here is the wire order: nickname block, szPotrait block, wLevel, gang-name
    /// block, dwTime. With every string at its maximum it totals 4+128+4+512+2+4+32+4 = 690 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint   cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;



        /*pack version*/
        if (0 == cutVer || CURRVERSION < cutVer)
        {
        	// A cutVer of 0, or one newer than CURRVERSION, falls back to CURRVERSION; anything
        	// older than BASEVERSION is refused before any byte is written.
        	cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
        }


        // The prefix slot is reserved first and its offset kept, because the string length is
        // known only after the bytes and terminator have been written.
        int usedsize_21107 = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        	return ret;
        {
        	int usedsizebak_21107 = destBuf.getUsedSize();
            int szNickNameLen = (int)(TdrTypeUtil.cstrlen( szNickName));
            // The terminator must still fit in the 128-byte array, so at most 127 non-zero bytes
            // are accepted; a 128-byte run with no zero returns TDR_ERR_CSTRING_EXCEED_MAXLEN.
            if (szNickNameLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
            }
            ret = destBuf.writeCString(szNickName, szNickNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8( 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        	// Bytes written since the prefix slot, including the terminator, become the prefix
        	// value; for example, a 5-byte nickname gives 6.
        	int sz_recver_4211  = destBuf.getUsedSize() - usedsizebak_21107;
        	ret = destBuf.writeUInt32((uint)sz_recver_4211, usedsize_21107);
        	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		return ret;
        }


        // The szPotrait block repeats the scheme with a 512-byte array, allowing up to 511 bytes
        // before the terminator.
        int usedsize_21266 = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        	return ret;
        {
        	int usedsizebak_21266 = destBuf.getUsedSize();
            int szPotraitLen = (int)(TdrTypeUtil.cstrlen( szPotrait));
            if (szPotraitLen >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
            }
            ret = destBuf.writeCString(szPotrait, szPotraitLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8( 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        	int sz_recver_4174  = destBuf.getUsedSize() - usedsizebak_21266;
        	ret = destBuf.writeUInt32((uint)sz_recver_4174, usedsize_21266);
        	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		return ret;
        }
        // wLevel goes out as a bare 2-byte value with no prefix, so unpack and load must read it
        // at exactly this point in the sequence.
        ret = destBuf.writeUInt16( wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
        	return ret;
        }


        // The gang-name block follows the same scheme with a 32-byte array, allowing at most 31
        // bytes of name.
        int usedsize_21427 = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        	return ret;
        {
        	int usedsizebak_21427 = destBuf.getUsedSize();
            int szGangNameLen = (int)(TdrTypeUtil.cstrlen( szGangName));
            if (szGangNameLen >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
            }
            ret = destBuf.writeCString(szGangName, szGangNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8( 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        	int sz_recver_4360  = destBuf.getUsedSize() - usedsizebak_21427;
        	ret = destBuf.writeUInt32((uint)sz_recver_4360, usedsize_21427);
        	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		return ret;
        }
        ret = destBuf.writeUInt32( dwTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
        	return ret;
        }

        return ret;
    }
    /// <summary>
    /// usedSize is assigned even if unpacking fails, so callers can see how many bytes were
    /// consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        /*Unpack version related attributes*/

        if (0 == cutVer || CURRVERSION < cutVer)
        {
        	cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
        }

        // Each prefix is checked in a fixed order: first against the unread bytes
        // (TDR_ERR_SHORT_BUF_FOR_READ), then against the array length, then for a minimum of 1. A
        // prefix of 200 against the 128-byte nickname array fails with
        // TDR_ERR_CSTRING_EXCEED_MAXLEN even when 200 bytes remain.
        uint sz_recver_11707 = 0;
        ret = srcBuf.readUInt32( ref sz_recver_11707);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if ((int)sz_recver_11707 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)sz_recver_11707 > szNickName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
        }
        if (1 > sz_recver_11707)
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_TOO_SHORT;
        }
        ret = srcBuf.readCString(ref szNickName, (int)sz_recver_11707);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /*check the string is over'\0'*/
        if (0 != szNickName[sz_recver_11707-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER;
        }
        // cstrlen plus one must equal the prefix, so the first zero byte is the last byte of the
        // block. Prefix 6 with 'a','b','c',0,0,0 gives 3+1 = 4, which is not 6, so the read fails.
        int szNickNameActualLen = (int)(TdrTypeUtil.cstrlen( szNickName)) + 1;
        if (sz_recver_11707 != szNickNameActualLen)
        {
        	return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER; 
        }

        // The szPotrait block is validated the same way, against its 512-byte array.
        uint sz_recver_11842 = 0;
        ret = srcBuf.readUInt32( ref sz_recver_11842);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if ((int)sz_recver_11842 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)sz_recver_11842 > szPotrait.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
        }
        if (1 > sz_recver_11842)
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_TOO_SHORT;
        }
        ret = srcBuf.readCString(ref szPotrait, (int)sz_recver_11842);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /*check the string is over'\0'*/
        if (0 != szPotrait[sz_recver_11842-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER;
        }
        int szPotraitActualLen = (int)(TdrTypeUtil.cstrlen( szPotrait)) + 1;
        if (sz_recver_11842 != szPotraitActualLen)
        {
        	return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER; 
        }
        // wLevel sits between the second and third string blocks, matching where pack wrote it.
        ret = srcBuf.readUInt16( ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The gang-name prefix is bounded by the 32-byte szGangName array.
        uint sz_recver_11966 = 0;
        ret = srcBuf.readUInt32( ref sz_recver_11966);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if ((int)sz_recver_11966 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)sz_recver_11966 > szGangName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
        }
        if (1 > sz_recver_11966)
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_TOO_SHORT;
        }
        ret = srcBuf.readCString(ref szGangName, (int)sz_recver_11966);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /*check the string is over'\0'*/
        if (0 != szGangName[sz_recver_11966-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER;
        }
        int szGangNameActualLen = (int)(TdrTypeUtil.cstrlen( szGangName)) + 1;
        if (sz_recver_11966 != szGangNameActualLen)
        {
        	return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER; 
        }
        ret = srcBuf.readUInt32( ref dwTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
    /// <summary>
    /// Wraps the array for the fixed-layout read and reports usedSize regardless of the result.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Turns off the read buffer's endian handling before reading; the prefixed unpack path
        // does not do this.
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
        	cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
        }



        // The fixed layout reads 128 bytes of nickname, 512 of szPotrait, 2 of wLevel, 32 of gang
        // name and 4 of dwTime, for 678 bytes in all, with no length prefixes.
        int iSize_31147 = 128;
        ret = srcBuf.readCString(ref szNickName, iSize_31147);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        int iSize_31201 = 512;
        ret = srcBuf.readCString(ref szPotrait, iSize_31201);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        ret = srcBuf.readUInt16( ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        int iSize_31414 = 32;
        ret = srcBuf.readCString(ref szGangName, iSize_31414);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        ret = srcBuf.readUInt32( ref dwTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
    /// <summary>
    /// Copies the built text out even after a failed print, so the result may stop part-way through
    /// the fields.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }
    /// <summary>
    /// Prints all five fields in wire order under bracketed labels, with wLevel and dwTime in {0:d}
    /// decimal format, and stops at the first print that does not return success.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        /* show the attribute syn_attr of szNickName */
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of szPotrait */
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of wLevel */
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of szGangName */
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of dwTime */
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Arguments are validated first, so invalid input returns TDR_ERR_INVALID_PARAMETER before the
    /// unsupported-method result is reached.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_NO_SUPPORT_METHOD without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_SUPPORT_METHOD;
    }

    /* the member of construct*/
    public byte[] szNickName;
    public byte[] szPotrait;
    public ushort wLevel;
    public byte[] szGangName;
    public uint dwTime;/* default value: 0 */

    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, every cutVer passed to pack, unpack or load is
    /// clamped to 1 before use.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
};
}
