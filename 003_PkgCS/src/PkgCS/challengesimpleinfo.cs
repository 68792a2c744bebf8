/*
 * Converts one record of three zero-terminated byte strings and seven numeric fields to and from
 * TDR buffers, and renders it as text. pack and unpack share one field order, and each string is
 * preceded by a 4-byte count of its bytes including the terminating zero. load reads a fixed
 * layout instead: every string fills a 64-byte slot, and endian conversion is disabled. The
 * byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads, which do the field work. Every pack, unpack and load call first clamps cutVer
 * to CURRVERSION and then compares it against BASEVERSION.
 */
using tsf4g_tdr_csharp;
using PkgCS;

namespace PkgCS
{
/// <summary>
/// Implements tsf4g_csharp_interface, so callers can drive it through the same pack, unpack, load,
/// visualize and getSizeInfo calls as other records.
/// </summary>
public class challengesimpleinfo: tsf4g_csharp_interface 
{
    /// <summary>
    /// Each string array gets 64 bytes. That sets the ceiling both directions rely on: pack allows
    /// at most 63 characters plus the terminator, and unpack refuses a length prefix above the
    /// array length.
    /// </summary>
    public challengesimpleinfo()
    {
        szOpenid = new byte[64];
        szOpenidfriend = new byte[64];
        szWinner = new byte[64];
    }
    /// <summary>
    /// Only returns TDR_NO_ERROR. No field is reset, so a reused instance keeps whatever values it
    /// already holds.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(
              ref byte[] pszBuff
            , int iBuff
            , ref int iUsed
            , uint  cutVer
     )
    {
        // Rejects a null or empty array, or an iBuff larger than the array, before any buffer
        // object is built.
        if (( null == pszBuff ) || (0 == pszBuff.GetLength(0)) || (iBuff > pszBuff.GetLength(0))){
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
        }
        TdrWriteBuf stDestBuf = new TdrWriteBuf(ref pszBuff, iBuff);
        TdrError.ErrorType iRet = this.pack(ref stDestBuf, cutVer);
        // pszBuff and iUsed are written back only on success. After an error, the caller's iUsed
        // keeps its earlier value.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            pszBuff = stDestBuf.getBeginPtr();
            iUsed = stDestBuf.getUsedSize();
        }
        return iRet;    
    }

    public TdrError.ErrorType pack(
              ref TdrWriteBuf destBuf
            , uint  cutVer 
          )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or one above CURRVERSION becomes CURRVERSION. With both constants at 1,
        // the inputs 0, 1 and 5 all end as 1, so the check below fires only if BASEVERSION is
        // raised above CURRVERSION.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;   
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        //Pack the fields not in union 
        int iBeginPos0 = destBuf.getUsedSize();
        // Reserves a 4-byte slot for szOpenid's length prefix. The length is unknown until the
        // string is written, so the slot is filled afterwards by the positioned writeUInt32 at
        // iBeginPos0.
        iRet = destBuf.reserve(sizeof(uint)); //4
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        {
            int iBeginPos1 = destBuf.getUsedSize();
            int iCurLen = TdrTypeUtil.cstrlen(szOpenid);
            // A length of 64 or more is refused. With the terminating byte added, the prefix must
            // stay within the 64 bytes that unpack accepts.
            if(iCurLen >= 64) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;     
            }
            
            iRet = destBuf.writeCString(szOpenid, iCurLen);//64
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

            // The explicit zero terminator is counted in the prefix. For example, "abc" writes 3
            // bytes plus 1, so iExtendLen is 4.
            iRet = destBuf.writeUInt8(0);//1
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            

            // The count covers only the bytes written after the reserved slot, because iBeginPos1
            // is taken after the reserve call.
            int iExtendLen = destBuf.getUsedSize() - iBeginPos1;
            iRet = destBuf.writeUInt32((uint)iExtendLen, iBeginPos0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

            int iBeginPos2 = destBuf.getUsedSize();
            // The same reserve, write, then back-fill steps repeat for szOpenidfriend. The nested
            // braces only scope local names; the fields still go out one after another.
            iRet = destBuf.reserve(sizeof(uint)); //4
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            {
                int iBeginPos3 = destBuf.getUsedSize();
                int iCurLen1 = TdrTypeUtil.cstrlen(szOpenidfriend);
                if(iCurLen1 >= 64) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;     
                }
                
                iRet = destBuf.writeCString(szOpenidfriend, iCurLen1);//64
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeUInt8(0);//1
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
                

                int iExtendLen1 = destBuf.getUsedSize() - iBeginPos3;
                iRet = destBuf.writeUInt32((uint)iExtendLen1, iBeginPos2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                // The numeric fields follow with no prefixes, in this fixed order. unpack and load
                // read them back in exactly this sequence, so reordering any field breaks both.
                iRet = destBuf.writeUInt64(ullChallengetime);//8
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeUInt32(dwChallengestatus);//4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeInt32(iRewardid);//4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeUInt32(dwScoreoriginal);//4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeUInt32(dwScoretarget);//4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                iRet = destBuf.writeInt32(iVersion);//4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                int iBeginPos4 = destBuf.getUsedSize();
                // The third length-prefixed string, szWinner, sits between iVersion and
                // ullPoketime on the wire.
                iRet = destBuf.reserve(sizeof(uint)); //4
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
                {
                    int iBeginPos5 = destBuf.getUsedSize();
                    int iCurLen2 = TdrTypeUtil.cstrlen(szWinner);
                    if(iCurLen2 >= 64) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;     
                    }
                    
                    iRet = destBuf.writeCString(szWinner, iCurLen2);//64
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                    iRet = destBuf.writeUInt8(0);//1
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
                    

                    int iExtendLen2 = destBuf.getUsedSize() - iBeginPos5;
                    iRet = destBuf.writeUInt32((uint)iExtendLen2, iBeginPos4);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
                }

                // ullPoketime is the last field written. The returned iRet is TDR_NO_ERROR here
                // because every earlier failure returns at once.
                iRet = destBuf.writeUInt64(ullPoketime);//8
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

                
            }
        }
        return iRet;
    }

    public TdrError.ErrorType unpack(
              ref byte[] pszBuff
            , int iBuff
            , ref int iUsed
            , uint  cutVer 
         )
    {
        // Applies the same array checks as the byte-array pack overload.
        if (( null == pszBuff ) || (0 == pszBuff.GetLength(0)) || (iBuff > pszBuff.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
        }
        TdrReadBuf stSrcBuf = new TdrReadBuf(ref pszBuff, iBuff);
        TdrError.ErrorType iRet = this.unpack(ref stSrcBuf, cutVer);
        // iUsed is set even when unpacking fails, so it then reports how far reading got before
        // the error.
        iUsed = stSrcBuf.getUsedSize();
        return iRet;    
    }

    public TdrError.ErrorType unpack(
              ref TdrReadBuf srcBuf
            , uint  cutVer 
        )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Clamps cutVer exactly as pack does.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;   
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        //Unpack the fields not in union 
        {
            uint iStructLen = 0;
            iRet = srcBuf.readUInt32(ref iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            // The prefix is checked against the bytes still unread before any string bytes are
            // consumed, so a truncated buffer gives TDR_ERR_SHORT_BUF_FOR_READ rather than a
            // partial read.
            if ((int)iStructLen > srcBuf.getLeftSize())  {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }
            // The upper bound is the current array length, which the constructor sets to 64. A
            // prefix of 0 is refused below, because even an empty string carries its terminator.
            if ((int)iStructLen > szOpenid.GetLength(0))  
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStructLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;       
            }
            iRet = srcBuf.readCString(ref szOpenid, (int)iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            // Two consistency checks follow the read. The last byte read must be zero, and the
            // first zero must be that same byte. For example, a prefix of 4 with bytes "ab\0\0"
            // gives cstrlen 2 + 1 = 3, which is not 4, so the read fails with a conflict.
            if(0 != szOpenid[iStructLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCurLen = TdrTypeUtil.cstrlen(szOpenid) + 1;
            if(iStructLen != iCurLen) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        {
            // Validates and reads szOpenidfriend the same way as szOpenid.
            uint iStructLen = 0;
            iRet = srcBuf.readUInt32(ref iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            if ((int)iStructLen > srcBuf.getLeftSize())  {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }
            if ((int)iStructLen > szOpenidfriend.GetLength(0))  
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStructLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;       
            }
            iRet = srcBuf.readCString(ref szOpenidfriend, (int)iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            if(0 != szOpenidfriend[iStructLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCurLen = TdrTypeUtil.cstrlen(szOpenidfriend) + 1;
            if(iStructLen != iCurLen) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // Reads the numeric fields in pack's order. Each read overwrites its field in place, so a
        // failure partway leaves the earlier fields already updated.
        iRet = srcBuf.readUInt64(ref ullChallengetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwChallengestatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readInt32(ref iRewardid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwScoreoriginal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwScoretarget);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readInt32(ref iVersion);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        {
            // szWinner gets the same prefix and terminator checks as the other two strings.
            uint iStructLen = 0;
            iRet = srcBuf.readUInt32(ref iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            if ((int)iStructLen > srcBuf.getLeftSize())  {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }
            if ((int)iStructLen > szWinner.GetLength(0))  
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStructLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;       
            }
            iRet = srcBuf.readCString(ref szWinner, (int)iStructLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
            if(0 != szWinner[iStructLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCurLen = TdrTypeUtil.cstrlen(szWinner) + 1;
            if(iStructLen != iCurLen) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // ullPoketime is the last field read.
        iRet = srcBuf.readUInt64(ref ullPoketime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        
        return iRet;
    }

    public TdrError.ErrorType load(
              ref byte[] pszBuff
            , int iBuff
            , ref int iUsed
            , uint  cutVer 
         )
    {
        // Applies the same array checks as the other byte-array overloads. iUsed is then set
        // whether or not load succeeds.
        if (( null == pszBuff ) || (0 == pszBuff.GetLength(0)) || (iBuff > pszBuff.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
        }
        TdrReadBuf stSrcBuf = new TdrReadBuf(ref pszBuff, iBuff);
        TdrError.ErrorType iRet = this.load(ref stSrcBuf, cutVer);
        iUsed = stSrcBuf.getUsedSize();
        return iRet;    
    }

    public TdrError.ErrorType load(
              ref TdrReadBuf srcBuf
            , uint  cutVer 
        )
    {
        // Endian conversion is switched off before any field is read, so this layout is taken byte
        // for byte as stored rather than converted as in unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;   
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        //Unpack the fields not in union 
        {
            // Each string occupies a fixed 64-byte slot with no length prefix. Unlike unpack, load
            // does not check the terminator position afterwards.
            int iBuffLen = 64;
            iRet = srcBuf.readCString(ref szOpenid, iBuffLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        }

        {
            int iBuffLen = 64;
            iRet = srcBuf.readCString(ref szOpenidfriend, iBuffLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        }

        // Reads the same numeric fields, in the same order as unpack.
        iRet = srcBuf.readUInt64(ref ullChallengetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwChallengestatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readInt32(ref iRewardid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwScoreoriginal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readUInt32(ref dwScoretarget);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        iRet = srcBuf.readInt32(ref iVersion);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        {
            // szWinner also takes a fixed 64-byte slot here, so the layout's total size is 3 × 64
            // + 8 + 5 × 4 + 8 = 228 bytes.
            int iBuffLen = 64;
            iRet = srcBuf.readCString(ref szWinner, iBuffLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        }

        iRet = srcBuf.readUInt64(ref ullPoketime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        
        return iRet;
    }

    public TdrError.ErrorType visualize(
               ref string pszBuff
               ,int indent
               ,char separator
               )
    {
        // The text is built in a fresh TdrVisualBuf and copied to pszBuff even after an error, so
        // a failed call can hand back partial output.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        pszBuff = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(
               ref TdrVisualBuf destBuf
               ,int indent
               ,char separator
         )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Fields print in serialization order. Strings go through printString, and numbers through
        // printVariable with the "{0:d}" format.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenidfriend]", szOpenidfriend);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullChallengetime]", "{0:d}", ullChallengetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChallengestatus]", "{0:d}", dwChallengestatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardid]", "{0:d}", iRewardid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreoriginal]", "{0:d}", dwScoreoriginal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoretarget]", "{0:d}", dwScoretarget);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVersion]", "{0:d}", iVersion);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWinner]", szWinner);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPoketime]", "{0:d}", ullPoketime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] pszBuff, int iBuff, ref uint sizeInfo)
    {
        // Checks the array's length and iBuff before wrapping the array for the buffer overload.
        if ((pszBuff.GetLength(0) == 0) || (iBuff > pszBuff.GetLength(0))){
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref pszBuff, iBuff);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo is left
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



    /// <summary>
    /// The three string fields are zero-terminated byte arrays with a fixed 64-byte capacity.
    /// Replacing an array changes the bound that unpack checks against.
    /// </summary>
    public byte[] szOpenid ;
    public byte[] szOpenidfriend ;
    public ulong ullChallengetime ;
    public uint dwChallengestatus ;
    public int iRewardid ;
    public uint dwScoreoriginal ;
    public uint dwScoretarget ;
    public int iVersion ;
    public byte[] szWinner ;
    public ulong ullPoketime ;


    /// <summary>
    /// These two constants bound cutVer in pack, unpack and load. Any cutVer below BASEVERSION
    /// after clamping fails with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
}
}
