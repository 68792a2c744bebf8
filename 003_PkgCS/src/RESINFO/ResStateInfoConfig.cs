/*
 * Holds one state-configuration record and converts it between its public fields and three forms.
 * It writes and reads a length-prefixed binary layout with pack and unpack, reads a fixed-width
 * binary layout with load, and renders an indented text listing with visualize. Each byte[] entry
 * point checks the caller's array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and
 * delegates to the matching buffer overload, which does the field-by-field work. Every path walks
 * the fields in declaration order, so that order is the format: adding, removing or moving a field
 * means changing pack, unpack, load and visualize together. Each step returns the first
 * TdrError.ErrorType that is not TDR_NO_ERROR, so a failure leaves work partly done.
 */
using tsf4g_tdr_csharp;
namespace RESINFO {
/// <summary>
/// Implements tsf4g_csharp_interface through construct, pack, unpack, load, visualize and
/// getSizeInfo. The serializing methods use the public fields directly as both source and
/// destination, so whatever a caller stores in them is exactly what pack sends, and whatever unpack
/// or load decodes lands straight in them.
/// </summary>
public class ResStateInfoConfig : tsf4g_csharp_interface { 
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer argument of pack, unpack and load. With both at
    /// 1, a cutVer of 0 or of anything above 1 is replaced by 1, and no field below is conditioned
    /// on cutVer, so every field is always processed whatever version the caller asks for.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    /// <summary>
    /// dwId comes first in all three binary layouts and first in the visualize listing; it travels
    /// as an unsigned 32-bit integer and prints with the integer format used for the int fields.
    /// </summary>
    public uint dwId;
    /// <summary>
    /// Each sz field is a byte array treated as a C-style string, meaning the bytes before the
    /// first zero. pack refuses 32 or more characters, so the zero terminator always fits in the 32
    /// bytes the constructor allocates; 31 characters is the longest string that packs.
    /// </summary>
    public byte[] szState_name;
    public int iState_level;
    public byte[] szState_description;
    public int iState_maxlayer;
    public int iState_array;
    /// <summary>
    /// The five float fields from fState_duration to fState_extraattack sit back to back between
    /// iState_array and iSkill_damage in every layout, and visualize prints them with the general
    /// format rather than the integer one.
    /// </summary>
    public float fState_duration;
    public float fState_period;
    public float fState_haste;
    public float fState_normalattack;
    public float fState_extraattack;
    public int iSkill_damage;
    /// <summary>
    /// The four script strings are adjacent with no number between them, so they form four
    /// back-to-back length-prefixed blocks in pack and unpack, and four back-to-back 32-byte blocks
    /// in load.
    /// </summary>
    public byte[] szState_initialscript;
    public byte[] szState_loopscript;
    public byte[] szState_breakscript;
    public byte[] szState_finalscript;
    /// <summary>
    /// From fEnergy to the end the record is a flat run of fixed-width values: one float, eight
    /// ints, the float fImmune, then nine iDamage_ ints and nine iAnti_ ints. No string appears
    /// after the four scripts.
    /// </summary>
    public float fEnergy;
    public int iMaxenergy;
    public int iMaxhp;
    public int iMaxshield;
    public int iAttack;
    public int iArmor;
    public int iHit;
    public int iDodge;
    public int iCrit;
    public float fImmune;
    /// <summary>
    /// The nine iDamage_ fields and the nine iAnti_ fields share the same nine suffixes in the same
    /// order. They are processed as two separate runs, all damage values first, and nothing in this
    /// class links a damage field to its anti counterpart.
    /// </summary>
    public int iDamage_groud;
    public int iDamage_air;
    public int iDamage_mini;
    public int iDamage_medium;
    public int iDamage_massive;
    public int iDamage_mechanical;
    public int iDamage_biological;
    public int iDamage_psionic;
    public int iDamage_construction;
    public int iAnti_groud;
    public int iAnti_air;
    public int iAnti_mini;
    public int iAnti_medium;
    public int iAnti_massive;
    public int iAnti_mechanical;
    public int iAnti_biological;
    public int iAnti_psionic;
    public int iAnti_construction;
    /// <summary>
    /// Allocates the six string arrays at 32 bytes each. unpack compares incoming lengths with
    /// these arrays' lengths, and load asks for 32 bytes per string, so changing a size here
    /// changes which records each path accepts. Numeric fields start at the C# default of zero.
    /// </summary>
    public ResStateInfoConfig(){
        szState_name = new byte [32];
        szState_description = new byte [32];
        szState_initialscript = new byte [32];
        szState_loopscript = new byte [32];
        szState_breakscript = new byte [32];
        szState_finalscript = new byte [32];
    }
    /// <summary>
    /// Leaves every field as it is and always returns TDR_NO_ERROR, so calling it on a used object
    /// does not restore constructor values; to clear a record, assign the fields directly or create
    /// a new instance.
    /// </summary>
    public  TdrError.ErrorType construct() {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before anything is written.
    /// size, not the array length, is what the TdrWriteBuf is given to work with. On success buffer
    /// is reassigned from the write buffer's begin pointer and usedSize receives the number of
    /// bytes used; on any failure neither ref argument is assigned.
    /// </summary>
    public  TdrError.ErrorType pack (  ref  byte[] buffer , int  size, ref  int usedSize, uint cutVer ){
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer is taken back from getBeginPtr rather than assumed to be the array passed in,
            // so a caller should read the packed bytes through the returned reference together
            // with usedSize.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }
    /// <summary>
    /// Writes every field, in declaration order, into destBuf and stops at the first failed write.
    /// Numbers are written at fixed width with no tag. Each string is written as a 4-byte length,
    /// its characters and one zero byte, and the length counts the characters plus that zero. With
    /// 4-byte ints and floats and all six strings empty, the record takes 182 bytes. Each character
    /// adds one byte, so with all six strings at 31 characters it takes 368.
    /// </summary>
    public  TdrError.ErrorType pack (  ref  tsf4g_tdr_csharp.TdrWriteBuf  destBuf , uint cutVer ){
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Worked cases: cutVer 0 becomes 1, cutVer 5 is above CURRVERSION and becomes 1, and
        // cutVer 1 stays 1. After this block cutVer is not consulted again; it only decides
        // whether the early error return below is taken.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The first failing write decides the return value. Because earlier fields may already sit
        // in destBuf, a caller must treat a failed pack as producing no usable record.
        ret = destBuf.writeUInt32( dwId );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // A string's length prefix is unknown until the string has been written. So the current
        // offset is saved and four bytes are reserved here, and after the characters and
        // terminator are written the real length is written back at this saved offset. The same
        // reserve, write, terminate and backfill sequence repeats for all six strings.
        int iResuPosstate_name = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // iBegPos marks the first byte after the reserved slot, so the later subtraction measures
        // only the characters and terminator and never includes the 4-byte prefix itself.
        int iBegPosstate_name = destBuf.getUsedSize();
        // cstrlen counts the bytes before the first zero. A count of 32 or more is refused with
        // TDR_ERR_STR_LEN_TOO_BIG instead of being truncated. The prefix therefore never exceeds
        // 32, which is also the largest value unpack accepts for a 32-byte field.
        int count_szState_name = TdrTypeUtil.cstrlen (szState_name);
        if (count_szState_name >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // writeCString is given only the counted characters, so the terminator is not part of this
        // write and is appended separately next.
        ret = destBuf.writeCString( szState_name, count_szState_name );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The explicit zero byte is required: unpack rejects any string block whose last byte is
        // not zero, and it counts this byte as part of the prefixed length.
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // Example: if szState_name holds "abc", count is 3; three character bytes and one zero
        // follow the reserved slot, so iStrLen is 4 and the bytes on the wire are the 4-byte value
        // 4 followed by 'a', 'b', 'c', 0.
        int iStrLenstate_name = destBuf.getUsedSize() - iBegPosstate_name ;
        // This two-argument writeUInt32 targets the offset saved before reserve, so it fills the
        // gap left for the prefix rather than adding a value after the string.
        ret = destBuf.writeUInt32(( uint )iStrLenstate_name, iResuPosstate_name);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // Numeric fields carry no prefix or tag, so a reader can only locate them by position.
        // That is why the write order here must match unpack, load and visualize exactly.
        ret = destBuf.writeInt32( iState_level );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The description uses the same sequence and limits as the name: 31 characters at most,
        // with a prefix of characters plus one.
        int iResupszState_description = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iBegPosszState_description = destBuf.getUsedSize();
        int count_szState_description = TdrTypeUtil.cstrlen (szState_description);
        if (count_szState_description >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString( szState_description, count_szState_description );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iStrLenszState_description = destBuf.getUsedSize() - iBegPosszState_description ;
        ret = destBuf.writeUInt32(( uint )iStrLenszState_description, iResupszState_description);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iState_maxlayer );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iState_array );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The five floats are written with writeFloat in declaration order; unpack and load read
        // them back with readFloat in the same order.
        ret = destBuf.writeFloat( fState_duration );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeFloat( fState_period );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeFloat( fState_haste );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeFloat( fState_normalattack );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeFloat( fState_extraattack );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iSkill_damage );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // Each of the four scripts repeats the string sequence. A 32-character script stops the
        // pack with TDR_ERR_STR_LEN_TOO_BIG after the fields before it have already been written
        // to destBuf.
        int iResupszState_initialscript = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iBegPosszState_initialscript = destBuf.getUsedSize();
        int count_szState_initialscript = TdrTypeUtil.cstrlen (szState_initialscript);
        if (count_szState_initialscript >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString( szState_initialscript, count_szState_initialscript );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iStrLenszState_initialscript = destBuf.getUsedSize() - iBegPosszState_initialscript ;
        ret = destBuf.writeUInt32(( uint )iStrLenszState_initialscript, iResupszState_initialscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iResupszState_loopscript = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iBegPosszState_loopscript = destBuf.getUsedSize();
        int count_szState_loopscript = TdrTypeUtil.cstrlen (szState_loopscript);
        if (count_szState_loopscript >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString( szState_loopscript, count_szState_loopscript );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iStrLenszState_loopscript = destBuf.getUsedSize() - iBegPosszState_loopscript ;
        ret = destBuf.writeUInt32(( uint )iStrLenszState_loopscript, iResupszState_loopscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iResupszState_breakscript = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iBegPosszState_breakscript = destBuf.getUsedSize();
        int count_szState_breakscript = TdrTypeUtil.cstrlen (szState_breakscript);
        if (count_szState_breakscript >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString( szState_breakscript, count_szState_breakscript );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iStrLenszState_breakscript = destBuf.getUsedSize() - iBegPosszState_breakscript ;
        ret = destBuf.writeUInt32(( uint )iStrLenszState_breakscript, iResupszState_breakscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iResupszState_finalscript = destBuf.getUsedSize();
        ret = destBuf.reserve( 4 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iBegPosszState_finalscript = destBuf.getUsedSize();
        int count_szState_finalscript = TdrTypeUtil.cstrlen (szState_finalscript);
        if (count_szState_finalscript >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString( szState_finalscript, count_szState_finalscript );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeUInt8( 0 );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        int iStrLenszState_finalscript = destBuf.getUsedSize() - iBegPosszState_finalscript ;
        ret = destBuf.writeUInt32(( uint )iStrLenszState_finalscript, iResupszState_finalscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // After the last script only fixed-width values remain: fEnergy, eight ints, fImmune and
        // eighteen damage and anti ints, which is 28 values or 112 bytes at four bytes each.
        ret = destBuf.writeFloat( fEnergy );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iMaxenergy );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iMaxhp );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iMaxshield );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAttack );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iArmor );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iHit );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDodge );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iCrit );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeFloat( fImmune );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The damage run starts here, and its nine values are followed by the nine anti values.
        // unpack, load and visualize all use this same sequence.
        ret = destBuf.writeInt32( iDamage_groud );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_air );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_mini );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_medium );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_massive );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_mechanical );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_biological );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_psionic );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iDamage_construction );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_groud );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_air );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_mini );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_medium );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_massive );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_mechanical );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_biological );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_psionic );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = destBuf.writeInt32( iAnti_construction );
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // This point is reached only after every write has succeeded, so ret is TDR_NO_ERROR here.
        return ret;
    }
    /// <summary>
    /// Performs the same array and size checks as pack, then decodes from the first size bytes.
    /// Unlike the pack wrapper, it assigns usedSize even when decoding fails, so on error the
    /// caller receives whatever getUsedSize reports at the point where reading stopped.
    /// </summary>
    public  TdrError.ErrorType unpack (  ref  byte[] buffer , int  size, ref int  usedSize, uint cutVer ){
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    /// <summary>
    /// Reads the layout that pack produces directly into this object's fields and stops at the
    /// first error. A failure partway therefore leaves the earlier fields with new values and the
    /// later fields with their old ones. Each string is checked before and after it is read, so a
    /// successful unpack leaves every string array with its first zero byte at the position its
    /// prefix names.
    /// </summary>
    public  TdrError.ErrorType unpack (  ref  tsf4g_tdr_csharp.TdrReadBuf  srcBuf , uint cutVer ){
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt32(ref dwId);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The prefix read here is the length written by pack, so it includes the terminator; an
        // empty string arrives as 1.
        uint szStrLenstate_name = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenstate_name);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        // The checks run in this order: the prefix must fit in the bytes left in srcBuf, then in
        // the 32-byte destination array, and then be at least 1. Example: a prefix of 40 with 50
        // bytes left passes the first test and fails the second with TDR_ERR_STR_LEN_TOO_BIG,
        // while a prefix of 0 fails with TDR_ERR_STR_LEN_TOO_SMALL.
        if((int)szStrLenstate_name > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenstate_name > szState_name.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // A zero prefix is refused here because the index check below reads the byte at position
        // prefix minus one, which requires a length of at least 1.
        if (1 > szStrLenstate_name)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // readCString is asked for exactly the prefixed number of bytes, terminator included, so
        // the read position ends on the first byte of the next field.
        ret = srcBuf.readCString(ref szState_name, (int)szStrLenstate_name);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        // The last byte read must be zero. A block sent without its terminator fails here with
        // TDR_ERR_STR_LEN_CONFLICT.
        if(0 != szState_name[szStrLenstate_name -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Requiring cstrlen plus one to equal the prefix rejects embedded zeros. Example: prefix 4
        // with bytes 'a', 0, 'b', 0 passes the last-byte test, but cstrlen gives 1, so 2 does not
        // equal 4 and the record is refused.
        int count_szState_name = TdrTypeUtil.cstrlen (szState_name) + 1;
        if(szStrLenstate_name != count_szState_name)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Fixed-width numbers get no check beyond the read itself; running out of bytes shows up
        // as whatever error readInt32 returns.
        ret = srcBuf.readInt32(ref iState_level);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The description gets the same five checks as the name, in the same order and with the
        // same error codes.
        uint szStrLenszState_description = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenszState_description);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if((int)szStrLenszState_description > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenszState_description > szState_description.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > szStrLenszState_description)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szState_description, (int)szStrLenszState_description);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if(0 != szState_description[szStrLenszState_description -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int count_szState_description = TdrTypeUtil.cstrlen (szState_description) + 1;
        if(szStrLenszState_description != count_szState_description)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        ret = srcBuf.readInt32(ref iState_maxlayer);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iState_array);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_duration);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_period);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_haste);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_normalattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_extraattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iSkill_damage);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The four scripts are validated one after another with the identical checks. The first
        // failing script ends the unpack, and the scripts and numeric fields after it keep their
        // previous values.
        uint szStrLenszState_initialscript = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenszState_initialscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if((int)szStrLenszState_initialscript > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenszState_initialscript > szState_initialscript.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > szStrLenszState_initialscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szState_initialscript, (int)szStrLenszState_initialscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if(0 != szState_initialscript[szStrLenszState_initialscript -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int count_szState_initialscript = TdrTypeUtil.cstrlen (szState_initialscript) + 1;
        if(szStrLenszState_initialscript != count_szState_initialscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        uint szStrLenszState_loopscript = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenszState_loopscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if((int)szStrLenszState_loopscript > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenszState_loopscript > szState_loopscript.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > szStrLenszState_loopscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szState_loopscript, (int)szStrLenszState_loopscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if(0 != szState_loopscript[szStrLenszState_loopscript -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int count_szState_loopscript = TdrTypeUtil.cstrlen (szState_loopscript) + 1;
        if(szStrLenszState_loopscript != count_szState_loopscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        uint szStrLenszState_breakscript = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenszState_breakscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if((int)szStrLenszState_breakscript > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenszState_breakscript > szState_breakscript.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > szStrLenszState_breakscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szState_breakscript, (int)szStrLenszState_breakscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if(0 != szState_breakscript[szStrLenszState_breakscript -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int count_szState_breakscript = TdrTypeUtil.cstrlen (szState_breakscript) + 1;
        if(szStrLenszState_breakscript != count_szState_breakscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        uint szStrLenszState_finalscript = 0 ;
        ret = srcBuf.readUInt32(ref szStrLenszState_finalscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if((int)szStrLenszState_finalscript > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if((int)szStrLenszState_finalscript > szState_finalscript.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > szStrLenszState_finalscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szState_finalscript, (int)szStrLenszState_finalscript);
        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;   
        }
        if(0 != szState_finalscript[szStrLenszState_finalscript -1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int count_szState_finalscript = TdrTypeUtil.cstrlen (szState_finalscript) + 1;
        if(szStrLenszState_finalscript != count_szState_finalscript)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Only fixed-width floats and ints remain from here on, read with readFloat and readInt32
        // in the order pack wrote them.
        ret = srcBuf.readFloat(ref fEnergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxenergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxhp);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxshield);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAttack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iHit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fImmune);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // This point is reached only after every read has succeeded, so every field now holds the
        // decoded record.
        return ret;
    }
    /// <summary>
    /// Performs the same argument checks as the unpack wrapper and reports usedSize the same way,
    /// even on failure. It decodes the fixed-width layout, which has no length prefixes, so bytes
    /// produced by pack are not the input it reads correctly.
    /// </summary>
    public  TdrError.ErrorType load (  ref  byte[] buffer , int  size, ref int  usedSize, uint cutVer ){
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    /// <summary>
    /// Reads the fixed-width layout. Each string occupies a full 32-byte slot with no length
    /// prefix, and the numbers sit between the strings in the same order as in pack. If each
    /// readCString consumes the count it is given, a record takes 344 bytes: 152 bytes of 4-byte
    /// numbers and 192 bytes for the six strings.
    /// </summary>
    public  TdrError.ErrorType load (  ref  tsf4g_tdr_csharp.TdrReadBuf  srcBuf , uint cutVer ){
        // disableEndian is called on the caller's srcBuf before any read and nothing here calls it
        // again afterwards, so whatever setting it applies stays on that buffer after load
        // returns. unpack makes no such call, which is a further way the two read paths differ.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt32(ref dwId);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // Unlike unpack, load checks no length, terminator or embedded zero; the 32 bytes at this
        // offset are taken as the name exactly as they appear in the buffer.
        const int iCountstate_name = 32;
        ret = srcBuf.readCString(ref szState_name, iCountstate_name);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iState_level);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The description is read from its own 32-byte slot with the same absence of checks,
        // directly after iState_level.
        const int iCountszState_description = 32;
        ret = srcBuf.readCString(ref szState_description, iCountszState_description);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iState_maxlayer);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iState_array);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_duration);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_period);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_haste);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_normalattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fState_extraattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iSkill_damage);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // The four scripts are read as four consecutive 32-byte slots, 128 bytes in all, directly
        // after iSkill_damage.
        const int iCountszState_initialscript = 32;
        ret = srcBuf.readCString(ref szState_initialscript, iCountszState_initialscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        const int iCountszState_loopscript = 32;
        ret = srcBuf.readCString(ref szState_loopscript, iCountszState_loopscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        const int iCountszState_breakscript = 32;
        ret = srcBuf.readCString(ref szState_breakscript, iCountszState_breakscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        const int iCountszState_finalscript = 32;
        ret = srcBuf.readCString(ref szState_finalscript, iCountszState_finalscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // fEnergy follows the last script here just as it does in pack and unpack, so from this
        // point the three binary paths handle the same sequence of fixed-width values.
        ret = srcBuf.readFloat(ref fEnergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxenergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxhp);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iMaxshield);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAttack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iHit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readFloat(ref fImmune);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iDamage_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = srcBuf.readInt32(ref iAnti_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // This point is reached only when every read has succeeded.
        return ret;
    }
    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and copies it out to buffer. buffer is assigned even
    /// when a print step fails, so on error it holds whatever lines were produced before that step.
    /// </summary>
    public  TdrError.ErrorType visualize ( ref string buffer, int indent, char separator )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize ( ref destBuf, indent, separator );

        buffer = destBuf.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Emits one entry per field in the binary order, each labelled with the field name in square
    /// brackets, and passes indent and separator unchanged to every print call. dwId and the ints
    /// use the format {0:d}, the floats use {0:g}, and the six byte arrays go through printString
    /// instead of a format string. The listing stops at the first print that fails.
    /// </summary>
    public  TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator ){
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // Strings are printed with printString from the raw 32-byte arrays rather than formatted
        // as numbers, so they are not converted to a C# string here.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_name]", szState_name);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iState_level]", "{0:d}", iState_level);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_description]", szState_description);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iState_maxlayer]", "{0:d}", iState_maxlayer);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iState_array]", "{0:d}", iState_array);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // {0:g} prints a float in general notation with no fixed number of decimals, so 1.5f
        // prints as 1.5 and 2f prints as 2.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fState_duration]", "{0:g}", fState_duration);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fState_period]", "{0:g}", fState_period);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fState_haste]", "{0:g}", fState_haste);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fState_normalattack]", "{0:g}", fState_normalattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fState_extraattack]", "{0:g}", fState_extraattack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_damage]", "{0:d}", iSkill_damage);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_initialscript]", szState_initialscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_loopscript]", szState_loopscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_breakscript]", szState_breakscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szState_finalscript]", szState_finalscript);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // fEnergy and fImmune are the only floats after the scripts, and both use the general
        // format like the five state floats.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEnergy]", "{0:g}", fEnergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxenergy]", "{0:d}", iMaxenergy);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxhp]", "{0:d}", iMaxhp);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxshield]", "{0:d}", iMaxshield);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack]", "{0:d}", iAttack);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArmor]", "{0:d}", iArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHit]", "{0:d}", iHit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDodge]", "{0:d}", iDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrit]", "{0:d}", iCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fImmune]", "{0:g}", fImmune);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_groud]", "{0:d}", iDamage_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_air]", "{0:d}", iDamage_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_mini]", "{0:d}", iDamage_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_medium]", "{0:d}", iDamage_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_massive]", "{0:d}", iDamage_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_mechanical]", "{0:d}", iDamage_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_biological]", "{0:d}", iDamage_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_psionic]", "{0:d}", iDamage_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage_construction]", "{0:d}", iDamage_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_groud]", "{0:d}", iAnti_groud);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_air]", "{0:d}", iAnti_air);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_mini]", "{0:d}", iAnti_mini);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_medium]", "{0:d}", iAnti_medium);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_massive]", "{0:d}", iAnti_massive);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_mechanical]", "{0:d}", iAnti_mechanical);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_biological]", "{0:d}", iAnti_biological);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_psionic]", "{0:d}", iAnti_psionic);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnti_construction]", "{0:d}", iAnti_construction);
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
           return ret;
        }
        // This point is reached only when every field has been printed.
        return ret;
    }
    /// <summary>
    /// Checks that the array is not empty and that size fits within it, then wraps the array in a
    /// read buffer. The overload it calls reads nothing, so the result is
    /// TDR_ERR_INVALID_BUFFER_PARAMETER for a bad size and TDR_ERR_HAVE_NOT_SET_SIZEINFO otherwise;
    /// sizeInfo is left as passed in either way.
    /// </summary>
    public  TdrError.ErrorType getSizeInfo ( byte[] buffer , int  size, ref uint sizeInfo)
    {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType ret = getSizeInfo ( srcBuf, ref sizeInfo);
        return ret;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so a
    /// record's size cannot be learned from its bytes through this class; callers must use the
    /// usedSize returned by pack, unpack or load instead.
    /// </summary>
    public  TdrError.ErrorType getSizeInfo ( TdrReadBuf  srcBuf , ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
