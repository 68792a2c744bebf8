/*
 * Holds one record of a gang name, an icon index, a leader nickname and a time value, and converts
 * it to and from bytes in two layouts, plus a labelled text dump. pack writes each string as a
 * 32-bit length prefix, its bytes and a zero terminator. unpack reads that prefixed layout back,
 * checking each length and terminator. load instead reads a fixed-width layout with no prefixes:
 * 32 bytes of name, 2 of icon, 128 of nickname and 4 of time. Each byte-array overload checks its
 * arguments, wraps the array in a read or write buffer and delegates to the buffer overload, and
 * each method returns at the first non-success code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class GlobalGangDungeonFast:tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates the fixed-capacity string arrays. Their lengths, 32 and 128, are the same limits
    /// pack checks as literals and unpack checks through GetLength, so keep the sizes here and
    /// those literals in step.
    /// </summary>
    public GlobalGangDungeonFast()
    {
        szGangName = new byte[32];
        szLeaderNickName = new byte[128];
    }

    /// <summary>
    /// Returns success without touching any field; the arrays come from the constructor and the
    /// numeric fields keep their zero defaults.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;




        return ret;
    }
    /// <summary>
    /// Rejects a null or empty array and a size larger than the array, then packs into at most the
    /// first size bytes. buffer and usedSize are assigned only on success, so after a failure the
    /// caller's usedSize keeps its previous value.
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
    /// Writes the fields in declaration order: gang-name block, icon index, nickname block, time.
    /// With the longest names allowed this takes 4+32+2+4+128+4 = 174 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint   cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;



        /*pack version*/
        if (0 == cutVer || CURRVERSION < cutVer)
        {
        	// A cutVer of 0, or one above CURRVERSION, is treated as the current version, so a
        	// cutVer of 0 or 5 both pack as version 1.
        	cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
        }


        // Saves the offset of the 4-byte length prefix and reserves room for it, so the string can
        // be written first and its length filled in afterwards.
        int usedsize_21213 = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        	return ret;
        {
        	int usedsizebak_21213 = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero byte. A count of 32 would leave no room
            // for the terminator in the 32-byte field, so the longest name accepted is 31 bytes.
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
            // The terminator is written on its own because writeCString is given only the length
            // before the zero byte.
            ret = destBuf.writeUInt8( 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        	// The prefix counts the string plus its terminator and is written at the saved offset;
        	// for example, a 3-byte name gives a prefix of 4.
        	int sz_recver_4057  = destBuf.getUsedSize() - usedsizebak_21213;
        	ret = destBuf.writeUInt32((uint)sz_recver_4057, usedsize_21213);
        	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		return ret;
        }
        ret = destBuf.writeUInt16( wIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
        	return ret;
        }



        // Uses the same prefix-then-back-fill scheme as the gang name, with a 128-byte cap, so the
        // nickname may hold at most 127 bytes before its terminator.
        int usedsize_21370 = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        	return ret;
        {
        	int usedsizebak_21370 = destBuf.getUsedSize();
            int szLeaderNickNameLen = (int)(TdrTypeUtil.cstrlen( szLeaderNickName));
            if (szLeaderNickNameLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
            }
            ret = destBuf.writeCString(szLeaderNickName, szLeaderNickNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8( 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        	int sz_recver_4185  = destBuf.getUsedSize() - usedsizebak_21370;
        	ret = destBuf.writeUInt32((uint)sz_recver_4185, usedsize_21370);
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
    /// Unlike the pack wrapper, this sets usedSize even when unpacking fails, so it then reports
    /// how far reading got before the error.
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
    /// <summary>
    /// Reads the prefixed layout written by pack, in the same field order. The order of reads must
    /// match pack exactly, because nothing in the stream marks field boundaries apart from the
    /// prefixes.
    /// </summary>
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

        // The gang-name prefix is validated before the array is touched. It must fit in the unread
        // bytes, must not exceed the 32-byte array, and must be at least 1 so the terminator index
        // checked below is valid.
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
        if ((int)sz_recver_11842 > szGangName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
        }
        if (1 > sz_recver_11842)
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_TOO_SHORT;
        }
        ret = srcBuf.readCString(ref szGangName, (int)sz_recver_11842);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /*check the string is over'\0'*/
        if (0 != szGangName[sz_recver_11842-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER;
        }
        // The prefix must equal the string length plus one, which rejects a zero byte earlier in
        // the block. For example, prefix 4 with bytes 'a','b',0,0 gives cstrlen 2, and 2+1 = 3 is
        // not 4, so TDR_ERR_CSTRING_OVER_BUFFER is returned.
        int szGangNameActualLen = (int)(TdrTypeUtil.cstrlen( szGangName)) + 1;
        if (sz_recver_11842 != szGangNameActualLen)
        {
        	return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER; 
        }
        ret = srcBuf.readUInt16( ref wIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The nickname block gets the same four checks, with the 128-byte array as the upper
        // bound.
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
        if ((int)sz_recver_11966 > szLeaderNickName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_EXCEED_MAXLEN;
        }
        if (1 > sz_recver_11966)
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_TOO_SHORT;
        }
        ret = srcBuf.readCString(ref szLeaderNickName, (int)sz_recver_11966);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /*check the string is over'\0'*/
        if (0 != szLeaderNickName[sz_recver_11966-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTRING_OVER_BUFFER;
        }
        int szLeaderNickNameActualLen = (int)(TdrTypeUtil.cstrlen( szLeaderNickName)) + 1;
        if (sz_recver_11966 != szLeaderNickNameActualLen)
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
    /// Reads the fixed-width layout rather than the prefixed one; like the unpack wrapper, it sets
    /// usedSize whether or not loading succeeded.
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
        // Switches off the read buffer's endian handling before any field is read; unpack makes no
        // such call.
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



        // Reads a fixed 32-byte name block with no length prefix; the whole fixed layout is
        // 32+2+128+4 = 166 bytes.
        int iSize_31765 = 32;
        ret = srcBuf.readCString(ref szGangName, iSize_31765);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        ret = srcBuf.readUInt16( ref wIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        int iSize_31888 = 128;
        ret = srcBuf.readCString(ref szLeaderNickName, iSize_31888);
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
    /// Builds the text in a new visual buffer and copies it out even when a field fails to print,
    /// in which case buffer holds only the fields printed before the failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }
    /// <summary>
    /// Prints the four fields in wire order under bracketed labels; the integers use the {0:d}
    /// decimal format and the strings are passed as their byte arrays.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        /* show the attribute syn_attr of szGangName */
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of wIconIndex */
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIconIndex]", "{0:d}", wIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        /* show the attribute syn_attr of szLeaderNickName */
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLeaderNickName]", szLeaderNickName);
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
    /// Validates the arguments before delegating, so bad input yields TDR_ERR_INVALID_PARAMETER
    /// rather than the unsupported-method code.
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
    /// Reports the method as unsupported for this type and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_SUPPORT_METHOD;
    }

    /* the member of construct*/
    public byte[] szGangName;
    public ushort wIconIndex;/* default value: 0 */
    public byte[] szLeaderNickName;
    public uint dwTime;/* default value: 0 */

    /// <summary>
    /// These are the oldest and newest versions accepted. Both are 1, so the clamping in pack,
    /// unpack and load resolves every cutVer to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
};
}
