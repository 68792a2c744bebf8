/*
 * Converts a fixed set of fields to and from byte buffers with the tsf4g TDR buffer classes. The
 * fields are an identifier string, two nested structures, three 32-bit integers, two more strings
 * and a 64-bit value that only newer layouts carry. pack writes the fields in declaration order,
 * giving each string a 4-byte length prefix that is filled in after the string is written. unpack
 * reads the same order back and checks every length and terminator. load reads a fixed-width
 * layout with endian conversion disabled, and visualize renders the fields as indented text. Every
 * byte[] entry point only wraps the array in a TDR buffer object and delegates to the overload
 * that takes that object; cutVer picks the layout version and must match between the writing side
 * and the reading side.
 */
namespace PkgCS 
{
/// <summary>
/// The constructor's array sizes are the capacities that pack and unpack enforce, so the field
/// declarations alone do not show the limits.
/// </summary>
public class baseinfo : tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates every field that the serializers touch, so pack, unpack, load and visualize can
    /// run on a fresh instance without null checks. unpack compares incoming lengths against these
    /// array lengths, so assigning an array of another size changes the accepted maximum.
    /// </summary>
    public baseinfo()
    {
        szOpenid = new byte[64];
        stFattribute = new RankNeedAttr();
        stSnsstatusunit = new snsstatusunit();
        szPortrait = new byte[256];
        szNickname = new byte[128];
    }
    
    /// <summary>
    /// The lowest layout version the serializers accept; a cutVer below it is answered with
    /// TDR_ERR_INVALID_VERSION.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// The newest layout. A cutVer of 0, or any cutVer above this, is treated as this value, so
    /// passing 0 selects the full layout.
    /// </summary>
    public static readonly uint CURRVERSION = 209;
    /// <summary>
    /// The version from which ullLastlogintime is on the wire. It equals CURRVERSION, so a cutVer
    /// from 1 to 208 gives a layout without the trailing 8 bytes.
    /// </summary>
    public static readonly uint VERSION_ullLastlogintime = 209;
    
    /// <summary>
    /// Holds a NUL-terminated byte string with a 64-byte capacity that includes the terminator, so
    /// pack accepts at most 63 content bytes.
    /// </summary>
    public byte[] szOpenid;
    public RankNeedAttr stFattribute;
    public snsstatusunit stSnsstatusunit;
    public int iScore;
    public int iHistoryscore;
    public int iGender;
    /// <summary>
    /// Holds a NUL-terminated byte string with a 256-byte capacity, terminator included; pack
    /// accepts at most 255 content bytes.
    /// </summary>
    public byte[] szPortrait;
    /// <summary>
    /// Holds a NUL-terminated byte string with a 128-byte capacity, terminator included; pack
    /// accepts at most 127 content bytes.
    /// </summary>
    public byte[] szNickname;
    /// <summary>
    /// Set to 0 by unpack and load whenever the effective cutVer is below VERSION_ullLastlogintime.
    /// </summary>
    public ulong ullLastlogintime;
    /// <summary>
    /// Performs no initialisation and always reports TDR_NO_ERROR; the fields keep whatever values
    /// they already have.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType terr; 
        terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return terr;
    }
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, with TDR_ERR_BUFFER_OVERFLOW
    /// before any writing. On success it hands back the write buffer's storage and byte count; on
    /// failure buffer and usedSize are not reassigned.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                                                ref byte[] buffer,
                                                int         size, 
                                                ref int usedSize,
                                                uint cutVer
                                                )
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;            
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType terr;
        terr = pack(
                    ref destBuf,
                    cutVer
                );

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == terr)
        {
            // Runs only on success, so a failed pack leaves the caller's usedSize as it was.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return terr;
			
    }
    /// <summary>
    /// Writes the fields in a fixed order: length-prefixed szOpenid, the two nested structures,
    /// iScore, iHistoryscore, iGender, length-prefixed szPortrait and szNickname, then the
    /// version-gated ullLastlogintime. Any failing step returns at once, leaving a partial encoding
    /// in destBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                                                ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                                                uint cutVer
                                                )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Normalises the version: for example, cutVer 0 becomes 209 and 300 becomes 209, while 150
        // stays 150 and later drops the timestamp.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        {
            // The length prefix is written after the string. The method records the offset before
            // the prefix, reserves 4 bytes and records the offset after them; once the string is
            // written, the difference is stored back into the reserved slot.
            int iPrevUsed = 0;
            int iCurUsed = 0;
            uint hostLen = 0;

            iPrevUsed = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            iCurUsed = destBuf.getUsedSize();

            {
                int iStrLen = 0;

                iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
                // A length of 64 or more leaves no room for the terminator inside the 64-byte
                // field, so the pack fails rather than emit a string unpack would reject.
                if (iStrLen >= 64)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
                }

                terr = destBuf.writeCString(szOpenid, iStrLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

                // The terminator is written explicitly, so the prefix counts it: "abc" writes 3
                // bytes plus a zero, and hostLen becomes 4.
                terr = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

            }

            // The prefix holds only the string's bytes and excludes the 4-byte prefix itself,
            // which is what unpack compares against the remaining data.
            hostLen = (uint)(destBuf.getUsedSize() - iCurUsed);
            terr = destBuf.writeUInt32(hostLen, iPrevUsed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }
		
        // The nested structures receive the same normalised cutVer, so their own version-gated
        // fields follow the same cutoff as this one.
        terr = stFattribute.pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = stSnsstatusunit.pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // The three integers are written as 32-bit values in this fixed order, and unpack and load
        // read them back in the same order.
        terr = destBuf.writeInt32(iScore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeInt32(iHistoryscore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeInt32(iGender);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        {
            // Uses the same reserve-then-backfill length prefix as szOpenid, here with a 256-byte
            // capacity.
            int iPrevUsed = 0;
            int iCurUsed = 0;
            uint hostLen = 0;

            iPrevUsed = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            iCurUsed = destBuf.getUsedSize();

            {
                int iStrLen = 0;

                iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPortrait);
                if (iStrLen >= 256)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
                }

                terr = destBuf.writeCString(szPortrait, iStrLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

                terr = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

            }

            hostLen = (uint)(destBuf.getUsedSize() - iCurUsed);
            terr = destBuf.writeUInt32(hostLen, iPrevUsed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }
		
        {
            // Uses the same reserve-then-backfill length prefix, with szNickname's 128-byte
            // capacity.
            int iPrevUsed = 0;
            int iCurUsed = 0;
            uint hostLen = 0;

            iPrevUsed = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            iCurUsed = destBuf.getUsedSize();

            {
                int iStrLen = 0;

                iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname);
                if (iStrLen >= 128)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
                }

                terr = destBuf.writeCString(szNickname, iStrLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

                terr = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }

            }

            hostLen = (uint)(destBuf.getUsedSize() - iCurUsed);
            terr = destBuf.writeUInt32(hostLen, iPrevUsed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }
		
        // Appends the 8-byte timestamp only when cutVer is at least 209; with cutVer 150 the
        // encoding ends after szNickname.
        if (VERSION_ullLastlogintime <= cutVer)
        {

            terr = destBuf.writeUInt64(ullLastlogintime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
        }



        // Reaching this point means every write succeeded, so terr is TDR_NO_ERROR.
        return terr;
    }

    /// <summary>
    /// Applies the same argument checks as pack. Unlike pack, it sets usedSize even when decoding
    /// fails, reporting how many bytes were consumed before the error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                                                ref byte[] buffer, 
                                                int size, 
                                                ref int usedSize,
                                                uint cutVer
                                            )
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;            
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType terr;
        terr = unpack(
                   ref srcBuf,
                   cutVer
               );

        usedSize = srcBuf.getUsedSize();
        return terr;
    }

    /// <summary>
    /// Reads the fields in the same order pack writes them, using the same version normalisation
    /// and the same timestamp gate. Both sides must agree on cutVer or every field after the
    /// divergence is misread.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                                                ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
                                                uint cutVer
                                            )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) 
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        {
            uint hostLen = 0;

            // Checks the prefix three ways before copying. It must not exceed the bytes left in
            // the buffer (TDR_ERR_NOT_ENOUGH_DATA) or the 64-byte field
            // (TDR_ERR_NOT_ENOUGH_SPACE), and it must be at least 1 so a terminator fits
            // (TDR_ERR_STRLEN_TOO_SHORT).
            terr = srcBuf.readUInt32(ref hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if ((int)hostLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }

            if ((int)hostLen > szOpenid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
            }

            if (hostLen < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRLEN_TOO_SHORT;
            }

            terr = srcBuf.readCString(ref szOpenid, (int)hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            else
            {
                int iComputedLen = 0;

                // Requires a zero as the last byte and no earlier zero, so cstrlen + 1 must equal
                // hostLen. For example, hostLen 4 with bytes 'a','b',0,0 gives 2 + 1 = 3, which
                // fails with TDR_ERR_STRING_NOT_END.
                if (0 != szOpenid[hostLen - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

                iComputedLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
                if (hostLen != iComputedLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

            }

        }
        // Decodes the nested structures with the same normalised cutVer that pack gave them.
        terr = stFattribute.unpack(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = stSnsstatusunit.unpack(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // Reads the three integers in the order pack wrote them.
        terr = srcBuf.readInt32(ref iScore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iHistoryscore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iGender);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        {
            // Applies the same prefix and terminator checks as szOpenid, bounded by szPortrait's
            // 256-byte capacity.
            uint hostLen = 0;

            terr = srcBuf.readUInt32(ref hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if ((int)hostLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }

            if ((int)hostLen > szPortrait.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
            }

            if (hostLen < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRLEN_TOO_SHORT;
            }

            terr = srcBuf.readCString(ref szPortrait, (int)hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            else
            {
                int iComputedLen = 0;

                if (0 != szPortrait[hostLen - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

                iComputedLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPortrait) + 1;
                if (hostLen != iComputedLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

            }

        }
        {
            // Applies the same prefix and terminator checks, bounded by szNickname's 128-byte
            // capacity.
            uint hostLen = 0;

            terr = srcBuf.readUInt32(ref hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if ((int)hostLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }

            if ((int)hostLen > szNickname.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_SPACE;
            }

            if (hostLen < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRLEN_TOO_SHORT;
            }

            terr = srcBuf.readCString(ref szNickname, (int)hostLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            else
            {
                int iComputedLen = 0;

                if (0 != szNickname[hostLen - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

                iComputedLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname) + 1;
                if (hostLen != iComputedLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END;
                }

            }

        }

        // Reads the timestamp only for cutVer 209 and above; otherwise zeroes it so a value from
        // an earlier decode does not survive.
        if (VERSION_ullLastlogintime <= cutVer)
        {

            terr = srcBuf.readUInt64(ref ullLastlogintime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
        }
        else
        {
            ullLastlogintime = 0;
        }

        return terr;
    }

    /// <summary>
    /// Applies the same argument checks and wrapping as unpack, and likewise reports the consumed
    /// byte count whatever the result.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(
                                                ref byte[] buffer, 
                                                int size, 
                                                ref int usedSize,
                                                uint cutVer
                                            )
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;            
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType terr;
        terr = load(
                   ref srcBuf,
                   cutVer
               );

        usedSize = srcBuf.getUsedSize();

        return terr;
    }

    /// <summary>
    /// Reads a layout with no length prefixes: each string fills its full capacity, and none of
    /// unpack's terminator checks apply.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(
                                            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer
                                            )
    {
        // Disabled before any read, so every read below, including the nested loads that share
        // srcBuf, skips byte-order conversion.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) 
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        {
            // Always consumes exactly 64 bytes for szOpenid, whatever the string content.
            int iVector = 64;

            terr = srcBuf.readCString(ref szOpenid, iVector);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }
        // The nested structures go through their own load with the same cutVer, keeping the
        // fixed-width convention.
        terr = stFattribute.load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = stSnsstatusunit.load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iScore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iHistoryscore);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iGender);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        {
            // Consumes exactly 256 bytes for szPortrait.
            int iVector = 256;

            terr = srcBuf.readCString(ref szPortrait, iVector);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }
        {
            // Consumes exactly 128 bytes for szNickname.
            int iVector = 128;

            terr = srcBuf.readCString(ref szNickname, iVector);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

        }

        // Uses the same version gate as unpack: a cutVer below 209 means no 8 bytes are read and
        // the field is zeroed.
        if (VERSION_ullLastlogintime <= cutVer)
        {

            terr = srcBuf.readUInt64(ref ullLastlogintime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
        }
        else
        {
            ullLastlogintime = 0;
        }

        return terr;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and returns its text through buffer even when rendering stops
    /// early, so a failed call can still yield partial output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                                        ref string buffer, 
                                                        int indent, 
                                                        char separator
                                                    )
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

        tsf4g_tdr_csharp.TdrError.ErrorType terr;
        terr = visualize(
                    ref  destBuf,
                    indent,
                    separator       
                );

        buffer = destBuf.getVisualBuf();
        return terr;
    }

    /// <summary>
    /// Renders every field in declaration order, each under its bracketed name. The timestamp is
    /// included regardless of version, and the first failure stops the output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                                        ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
                                                        int indent,
                                                        char separator
                                                    )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        terr = tsf4g_tdr_csharp.TdrBufUtil.printString(
                ref destBuf, 
                indent, 
                separator,
                "[szOpenid]",    
                szOpenid);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        // Prints the nested structure's label before delegating to that structure's own visualize
        // for its fields.
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                    ref destBuf, 
                    indent, 
                    separator,
                    "[stFattribute]",
                    true);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        
        // A negative indent is passed through unchanged; otherwise the nested fields go one level
        // deeper, so an indent of 0 here gives 1 inside stFattribute.
        if (0 > indent)
        {
            terr = stFattribute.visualize(
                    ref destBuf, 
                    indent, 
                    separator);
        }
        else
        {
            terr = stFattribute.visualize(
                    ref destBuf,
                    indent + 1, 
                    separator);
        }        

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                    ref destBuf, 
                    indent, 
                    separator,
                    "[stSnsstatusunit]",
                    true);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        
        // Uses the same indent rule for the second nested structure.
        if (0 > indent)
        {
            terr = stSnsstatusunit.visualize(
                    ref destBuf, 
                    indent, 
                    separator);
        }
        else
        {
            terr = stSnsstatusunit.visualize(
                    ref destBuf,
                    indent + 1, 
                    separator);
        }        

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        // Formats the integers with "{0:d}", so they appear as plain decimal numbers.
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                ref destBuf, 
                indent, 
                separator,
                "[iScore]",    
                "{0:d}",
                iScore
                );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                ref destBuf, 
                indent, 
                separator,
                "[iHistoryscore]",    
                "{0:d}",
                iHistoryscore
                );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                ref destBuf, 
                indent, 
                separator,
                "[iGender]",    
                "{0:d}",
                iGender
                );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        // szPortrait and szNickname go through printString, just as szOpenid did.
        terr = tsf4g_tdr_csharp.TdrBufUtil.printString(
                ref destBuf, 
                indent, 
                separator,
                "[szPortrait]",    
                szPortrait);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        terr = tsf4g_tdr_csharp.TdrBufUtil.printString(
                ref destBuf, 
                indent, 
                separator,
                "[szNickname]",    
                szNickname);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
		
        // Prints the timestamp even when the last decode used a cutVer below 209; in that case it
        // shows 0.
        terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                ref destBuf, 
                indent, 
                separator,
                "[ullLastlogintime]",    
                "{0:d}",
                ullLastlogintime
                );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    /// <summary>
    /// Checks that the array is non-empty and at least size bytes long, wraps it in a TdrReadBuf
    /// and delegates.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                                                    byte[] buffer,
                                                    int size,
                                                    ref uint sizeInfo
                                                    )
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;            
        }
		
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType terr;
        terr = getSizeInfo(
                                srcBuf,
                                ref sizeInfo
                          );

        return terr;
    }

    /// <summary>
    /// Always returns TDR_ERR_NO_SUPPORT and leaves sizeInfo unchanged, so callers cannot get a
    /// size from this type.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                                                    tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                    ref uint sizeInfo
                                                    )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_SUPPORT;

        return terr;
    }
}//end of class baseinfo
}//end of namespace PkgCS
