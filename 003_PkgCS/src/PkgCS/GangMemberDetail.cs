/*
 * Holds one member record and moves it between memory and byte buffers in two layouts: pack and
 * unpack use a length-prefixed form for the three strings, while load reads a fixed-width form
 * with no prefixes. Each overload that takes a byte array checks the array, wraps it in a
 * TdrReadBuf or TdrWriteBuf and calls the buffer overload. The buffer overload walks the fields in
 * one fixed order and returns at the first error. pack, unpack, load and visualize all keep that
 * same order, so a field that is added or moved must change in all four. visualize renders the
 * fields as text, and getSizeInfo only reports that no size information is set.
 */
using tsf4g_tdr_csharp;
using PkgCS;
namespace PkgCS {
public class GangMemberDetail : tsf4g_csharp_interface
{
    /// <summary>
    /// Zero-terminated string of at most 63 bytes plus its terminator; pack and unpack both hold it
    /// to this 64-byte bound.
    /// </summary>
    public byte[] szOpenId;
    /// <summary>
    /// Same rule with a 128-byte bound, so at most 127 bytes before the terminator.
    /// </summary>
    public byte[] szNickName;
    /// <summary>
    /// Same rule with a 512-byte bound, so at most 511 bytes before the terminator.
    /// </summary>
    public byte[] szPotrait;
    public int iLastLogoutTime;
    public uint dwApplyDropId;
    public uint dwFighting;
    /// <summary>
    /// Exactly three values, written and read in index order with no count prefix.
    /// </summary>
    public uint[] RankExploit;
    public ushort wLevel;
    public byte bMainCityLevel;
    /// <summary>
    /// Allocates the string buffers at the capacities that pack and unpack check against, so a
    /// fresh instance starts with all-zero buffers and zero numbers.
    /// </summary>
    public GangMemberDetail()
    {
        szOpenId = new byte[64];
        szNickName = new byte[128];
        szPotrait = new byte[512];
        RankExploit = new uint[3];
    }

    /// <summary>
    /// Does no work and always reports success; field values come only from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Checks that size fits in buffer before wrapping it; buffer and usedSize are assigned only
    /// when packing succeeds, so after an error the caller's usedSize keeps its old value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
                
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
                
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or any value above CURRVERSION, is replaced by CURRVERSION; with both
        // constants at 1, inputs of 0, 1 and 5 all become 1 before the next check.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Each string is written as a four-byte length slot followed by its bytes and a zero
        // terminator; the slot position is remembered so the length can be written back into it
        // once the body size is known.
        int bodyPos_szOpenId = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int beginPos_szOpenId = destBuf.getUsedSize();
        int count_szOpenId = TdrTypeUtil.cstrlen(szOpenId);
        // A length of 64 or more is rejected, so the body is at most 63 bytes plus the terminator,
        // which matches the 64 bytes that unpack accepts.
        if (count_szOpenId >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szOpenId,count_szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The length counts the terminator: for "abc" the body is 3 + 1 = 4 bytes, so 4 goes into
        // the slot at bodyPos_szOpenId.
        int usedSize_szOpenId = destBuf.getUsedSize() - beginPos_szOpenId;

        iRet = destBuf.writeUInt32((uint)usedSize_szOpenId, bodyPos_szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Same prefixed layout as szOpenId, with a limit of 127 bytes before the terminator.
        int bodyPos_szNickName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int beginPos_szNickName = destBuf.getUsedSize();
        int count_szNickName = TdrTypeUtil.cstrlen(szNickName);
        if (count_szNickName >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szNickName,count_szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int usedSize_szNickName = destBuf.getUsedSize() - beginPos_szNickName;

        iRet = destBuf.writeUInt32((uint)usedSize_szNickName, bodyPos_szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Same layout again with a limit of 511 bytes; for the strings "abc", "xy" and an empty
        // one, the three strings take 8 + 7 + 5 = 20 bytes.
        int bodyPos_szPotrait = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int beginPos_szPotrait = destBuf.getUsedSize();
        int count_szPotrait = TdrTypeUtil.cstrlen(szPotrait);
        if (count_szPotrait >= 512)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szPotrait,count_szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int usedSize_szPotrait = destBuf.getUsedSize() - beginPos_szPotrait;

        iRet = destBuf.writeUInt32((uint)usedSize_szPotrait, bodyPos_szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // write field: iLastLogoutTime
        iRet = destBuf.writeInt32(iLastLogoutTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // write field: dwApplyDropId
        iRet = destBuf.writeUInt32(dwApplyDropId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // write field: dwFighting
        iRet = destBuf.writeUInt32(dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The fixed tail after the strings is 4 + 4 + 4 bytes, then three four-byte RankExploit
        // values, then 2 and 1 bytes, 27 in all, so the example strings above give a 47-byte
        // record.
        for (int i_RankExploit = 0; i_RankExploit < 3; i_RankExploit++) // array RankExploit
        {
            iRet = destBuf.writeUInt32(RankExploit[i_RankExploit]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // write field: wLevel
        iRet = destBuf.writeUInt16(wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // write field: bMainCityLevel
        iRet = destBuf.writeUInt8(bMainCityLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, so it then shows how far reading
    /// got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
                
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Reads the length prefix written by pack, then checks it against the bytes left, the
        // 64-byte capacity and a minimum of 1 for the terminator, and only then reads that many
        // bytes into szOpenId.
        uint usedSize_szOpenId = 0;
        iRet = srcBuf.readUInt32(ref usedSize_szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (usedSize_szOpenId > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (usedSize_szOpenId > szOpenId.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1U > usedSize_szOpenId)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szOpenId, (int)usedSize_szOpenId); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last byte read must be the terminator, and the length up to the first zero plus one
        // must equal the prefix; prefix 4 over the bytes 'a', 0, 'b', 0 gives 1 + 1 = 2 and fails
        // with TDR_ERR_STR_LEN_CONFLICT.
        if (0 != szOpenId[usedSize_szOpenId-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int alignSize_szOpenId = 1 + TdrTypeUtil.cstrlen(szOpenId);
        if (usedSize_szOpenId != alignSize_szOpenId)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }  
        // Same checks for szNickName against its 128-byte capacity.
        uint usedSize_szNickName = 0;
        iRet = srcBuf.readUInt32(ref usedSize_szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (usedSize_szNickName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (usedSize_szNickName > szNickName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1U > usedSize_szNickName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szNickName, (int)usedSize_szNickName); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szNickName[usedSize_szNickName-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int alignSize_szNickName = 1 + TdrTypeUtil.cstrlen(szNickName);
        if (usedSize_szNickName != alignSize_szNickName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }  
        // Same checks for szPotrait against its 512-byte capacity.
        uint usedSize_szPotrait = 0;
        iRet = srcBuf.readUInt32(ref usedSize_szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (usedSize_szPotrait > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (usedSize_szPotrait > szPotrait.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1U > usedSize_szPotrait)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szPotrait, (int)usedSize_szPotrait); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szPotrait[usedSize_szPotrait-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int alignSize_szPotrait = 1 + TdrTypeUtil.cstrlen(szPotrait);
        if (usedSize_szPotrait != alignSize_szPotrait)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }  
        // read field: iLastLogoutTime
        iRet = srcBuf.readInt32(ref iLastLogoutTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        // read field: dwApplyDropId
        iRet = srcBuf.readUInt32(ref dwApplyDropId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        // read field: dwFighting
        iRet = srcBuf.readUInt32(ref dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        // Reads the three values straight into the array slots, in the order pack wrote them.
        for (int i_RankExploit = 0; i_RankExploit < 3; ++i_RankExploit) // array RankExploit
        {
            iRet = srcBuf.readUInt32(ref RankExploit[i_RankExploit]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // read field: wLevel
        iRet = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        // read field: bMainCityLevel
        iRet = srcBuf.readUInt8(ref bMainCityLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        return iRet;
    }

    /// <summary>
    /// Same wrapper shape as unpack, but it calls the fixed-width load reader.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
                
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                
        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Only load calls disableEndian on the read buffer; unpack reads the same numeric fields
        // without it.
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
        // These strings have no length prefix: they are read at their full widths of 64, 128 and
        // 512 bytes with no terminator or length checks, so the layout is 704 string bytes plus
        // the 27-byte numeric tail, 731 in all.
        int i_szOpenId = 64;
        iRet = srcBuf.readCString(ref szOpenId, i_szOpenId); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int i_szNickName = 128;
        iRet = srcBuf.readCString(ref szNickName, i_szNickName); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int i_szPotrait = 512;
        iRet = srcBuf.readCString(ref szPotrait, i_szPotrait); // array
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // read field: iLastLogoutTime
        iRet = srcBuf.readInt32(ref iLastLogoutTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }// read field: dwApplyDropId
        iRet = srcBuf.readUInt32(ref dwApplyDropId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }// read field: dwFighting
        iRet = srcBuf.readUInt32(ref dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i_RankExploit = 0; i_RankExploit < 3; i_RankExploit++) // array RankExploit
        {
            iRet = srcBuf.readUInt32(ref RankExploit[i_RankExploit]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // read field: wLevel
        iRet = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }// read field: bMainCityLevel
        iRet = srcBuf.readUInt8(ref bMainCityLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and copies its text into buffer even when visualize stops on an
    /// error, so the caller then gets the partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
                
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
                
        buffer = destBuf.getVisualBuf();
                
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // print field: szOpenId
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: szNickName
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: szPotrait
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: iLastLogoutTime
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLogoutTime]", "{0:d}", iLastLogoutTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: dwApplyDropId
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwApplyDropId]", "{0:d}", dwApplyDropId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: dwFighting
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFighting]", "{0:d}", dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: RankExploit
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[RankExploit]", 3L);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // The three values are printed after the array header, each after a space, and one
        // separator is added after the last of them.
        for (int i_RankExploit = 0; i_RankExploit < 3; ++i_RankExploit)
        {
            iRet = destBuf.sprintf( " {0:d}",RankExploit[i_RankExploit]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
        }
         // array separator end
        iRet = destBuf.sprintf( "{0}",separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: wLevel
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        // print field: bMainCityLevel
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMainCityLevel]", "0x{0:x2}", bMainCityLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
         
        return iRet;
    }
    /// <summary>
    /// Checks the buffer before wrapping it, then returns the result of the overload below
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
	
	/// <summary>
	/// pack, unpack and load use these two values to clamp cutVer into the range BASEVERSION to
	/// CURRVERSION.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 1; 

};

}
