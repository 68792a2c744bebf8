/*
 * Reads, writes and prints one MON_FIGHT_REPORT record with the TDR library. Fields go in a fixed
 * order: two bytes, a 32-bit map id, a 16-bit config id, the nested position, an item count and
 * its drop entries, a 32-bit kill amount, then two nested PLAYER_LOSS_AND_ATTR records. Each
 * byte-array overload of pack, unpack and load wraps the array in a TDR buffer and calls the
 * stream overload, which passes the same buffer and cutVer on to the nested types. unpack reads
 * only bItemCnt drop entries, while load turns off endian conversion and reads all 30 slots. Every
 * method expects the nested objects that the constructor creates to be in place.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
    public class MON_FIGHT_REPORT
:
            tsf4g_csharp_interface {
    /// <summary>
    /// Any cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, and anything below
    /// BASEVERSION is rejected. With both set to 1, a cutVer of 0, 1 or 7 is handled as version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    	
	public byte bType ;
	public byte bResult ;
	public uint dwMapId ;
	public ushort wMonCfgId ;
	public PosData stPos ;
	public byte bItemCnt ;
	/// <summary>
	/// The array always has 30 slots, and bItemCnt says how many of them pack, unpack and visualize
	/// use. A count above 30 is rejected with TDR_ERR_REFER_SURPASS_COUNT before any slot is
	/// indexed.
	/// </summary>
	public MapMonDropData[] astItemData ;
	public uint dwKillEnemyAmount ;
	public PLAYER_LOSS_AND_ATTR stAttLAA ;
	public PLAYER_LOSS_AND_ATTR stDefLAA ;
    /// <summary>
    /// Allocates every nested object and all 30 drop slots up front, so the pack, unpack, load and
    /// visualize paths can call into them without null checks.
    /// </summary>
    public MON_FIGHT_REPORT()
    {
            stPos = new PosData();
            astItemData = new MapMonDropData[30];
            for(int i = 0;i < 30;i++) {
                astItemData[i] = new MapMonDropData();
            }
            stAttLAA = new PLAYER_LOSS_AND_ATTR();
            stDefLAA = new PLAYER_LOSS_AND_ATTR();
        }
    /// <summary>
    /// Resets the scalars to zero and calls construct on each nested object in field order,
    /// returning the first non-success code it gets. On that early return, the fields after the
    /// failing one keep their old values. All 30 slots are reset even though bItemCnt becomes 0.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        bType = 0;
        bResult = 0;
        dwMapId = 0;
        wMonCfgId = 0;
        iRet = stPos.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        bItemCnt = 0;
        for(int i = 0;i < 30;i++) {
            iRet = astItemData[i].construct();
            if (TdrError.ErrorType.TDR_NO_ERROR 
                !=  iRet)
            {
                return iRet;
            }
        }
        dwKillEnemyAmount = 0;
        iRet = stAttLAA.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefLAA.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before any writing. Then it
    /// packs through a TdrWriteBuf limited to size bytes.
    /// </summary>
    public TdrError.ErrorType pack(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            // The caller's array reference and usedSize are updated only on success. On failure
            // both keep whatever they held before the call.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    public TdrError.ErrorType pack(
    ref TdrWriteBuf destBuf,
    uint cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Clamping happens before the lower-bound check, so 0 never reaches that check.
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        iRet = destBuf.writeUInt8( bType);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8( bResult);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt32( dwMapId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt16( wMonCfgId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // Nested records are written in the middle of the stream. Their encoded length moves the
        // offset of every field after them.
        iRet = stPos.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // The count byte is written before it is checked. A count of 31 therefore returns
        // TDR_ERR_REFER_SURPASS_COUNT after one more byte has been put into destBuf.
        iRet = destBuf.writeUInt8( bItemCnt);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        if (30 < bItemCnt) { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Only the used entries are written, so the encoded length changes with the count. A count
        // of 3 writes slots 0, 1 and 2 and skips the other 27.
        for(int i = 0;i < bItemCnt; i++) {
            iRet = astItemData[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR 
                !=  iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.writeUInt32( dwKillEnemyAmount);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttLAA.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefLAA.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Uses the same buffer checks as the byte-array pack overload.
    /// </summary>
    public TdrError.ErrorType unpack(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpack succeeded. After an error it shows how far reading
        // got before it stopped.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    public TdrError.ErrorType unpack(
    ref TdrReadBuf srcBuf,
    uint cutVer
    )
    {
        // Reads fields in the exact order pack writes them. Any change to one method's field order
        // has to be made in the other too.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        iRet = srcBuf.readUInt8( ref bType);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8( ref bResult);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt32( ref dwMapId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt16( ref wMonCfgId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stPos.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8( ref bItemCnt);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // Checked before the loop so a corrupt count cannot index past slot 29. Slots at or above
        // the count keep whatever values they held before.
        if (30 < bItemCnt) { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i = 0;i < bItemCnt; i++) {
            iRet = astItemData[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR 
                !=  iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttLAA.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefLAA.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType load(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    /// <summary>
    /// Reads the same field sequence as unpack but with endian conversion turned off on srcBuf.
    /// That setting stays on the buffer after this method returns.
    /// </summary>
    public TdrError.ErrorType load(
    ref TdrReadBuf srcBuf,
    uint cutVer
    )
    {
        // Turned off before any read, so the nested loads that share srcBuf also read without
        // byte-order conversion.
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        iRet = srcBuf.readUInt8( ref bType);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8( ref bResult);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt32( ref dwMapId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt16( ref wMonCfgId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stPos.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // Unlike unpack, the count is read here but neither checked nor used to limit the loop
        // that follows.
        iRet = srcBuf.readUInt8( ref bItemCnt);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // All 30 slots are read whatever bItemCnt says, so this layout has a fixed length. It does
        // not match the variable-length form that pack writes.
        for(int i = 0;i < 30; i++) {
            iRet = astItemData[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR 
                !=  iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttLAA.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefLAA.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Renders into a fresh TdrVisualBuf. buffer gets the text even on error, so it can hold a
    /// partial dump.
    /// </summary>
    public TdrError.ErrorType visualize(
    ref string buffer,
    int indent,
    char separator
    )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType  iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
        
        return iRet;
    }
    public TdrError.ErrorType visualize(
    ref TdrVisualBuf destBuf,
    int indent,
    char separator
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Byte fields are printed as two-digit hex, such as 0x0a for 10. Wider integers are
        // printed in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[bType]", "0x{0:x2}", bType);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[bResult]", "0x{0:x2}", bResult);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[dwMapId]", "{0:d}", dwMapId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[wMonCfgId]", "{0:d}", wMonCfgId);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // The header line for the nested record is printed at this record's indent. Its contents
        // then follow one level deeper.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stPos]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // A negative indent is passed to nested records unchanged, while a non-negative one goes
        // up by one per level. An indent of 2 prints stPos's fields at 3.
        if (0 > indent) {
            iRet = stPos.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stPos.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[bItemCnt]", "0x{0:x2}", bItemCnt);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // The count has already been printed when this check fails. The output then ends after the
        // bItemCnt line.
        if (30 < bItemCnt) { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i = 0; i < bItemCnt; i++) {
            // A null slot is skipped without an index header. The constructor fills every slot, so
            // this applies only if the array contents are replaced later.
            if (null == astItemData[i]) {
                continue;
            }
            
            // Each entry gets a header carrying its index i, then its fields one level deeper
            // under the same indent rule.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemData]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (0 > indent) {
                iRet = astItemData[i].visualize(ref destBuf, indent, separator);
            } else {
                iRet = astItemData[i].visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, 
            "[dwKillEnemyAmount]", "{0:d}", dwKillEnemyAmount);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // The two PLAYER_LOSS_AND_ATTR records are printed in the same order they are serialized,
        // attacker-named field before defender-named field.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stAttLAA]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        if (0 > indent) {
            iRet = stAttLAA.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stAttLAA.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stDefLAA]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        if (0 > indent) {
            iRet = stDefLAA.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stDefLAA.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Checks that the array is not empty and that size fits in it, then wraps it for the stream
    /// overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
    byte[] buffer,
    int size,
    ref uint sizeInfo
    )
    {
        if ( (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
        return iRet;
    }
    /// <summary>
    /// Ignores the buffer and leaves sizeInfo untouched. It always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the byte-array overload returns that same code whenever
    /// its buffer check passes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
    TdrReadBuf srcBuf,
    ref uint sizeInfo
    )
    {
        return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
