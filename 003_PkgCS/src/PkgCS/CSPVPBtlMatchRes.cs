/*
 * Holds one PvP match result message and converts it between its fields and the TDR binary and
 * text forms. pack writes the fields in a fixed order into a TdrWriteBuf, and unpack and load read
 * them back in that same order, each stopping at the first non-success code. A cutVer argument
 * picks the wire layout: 0 or anything above CURRVERSION means 207, and the three trailing fields
 * are written or read only when cutVer reaches their VERSION_ constant. The byte[] overloads wrap
 * the array and delegate to the buffer overloads, and visualize prints each field by name,
 * descending into the two nested structures.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using tsf4g_tdr_csharp;
using LitJson;


namespace PkgCS{
public class CSPVPBtlMatchRes : tsf4g_csharp_interface
{
    /// <summary>
    /// Lowest layout version accepted; pack, unpack and load return
    /// TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT when the effective cutVer is below it.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Newest layout version; a cutVer of 0 or above this value is replaced by it, so passing 0
    /// selects the full layout.
    /// </summary>
    public static readonly uint CURRVERSION = 207;
    public short nResult;
    public ushort wStageLevel;
    public byte bMatchPlayerPVPLevel;
    public byte bMatchPlayerPVPStar;
    /// <summary>
    /// Each trailing field is on the wire only when the effective cutVer is at least its constant.
    /// For example, cutVer 125 includes iVIPLev (120) but leaves out iEnemyPVPRankIndex (128) and
    /// the gem data (207).
    /// </summary>
    public static readonly uint VERSION_iVIPLev = 120;
    public static readonly uint VERSION_iEnemyPVPRankIndex = 128;
    public static readonly uint VERSION_stMatchPlayerGemData = 207;
    /// <summary>
    /// Nested structure that sits between bMatchPlayerPVPStar and dwServertime on the wire; the
    /// same cutVer is passed down to its own pack, unpack and load.
    /// </summary>
    public PVPMatchPlayerNode stMatchPlayerMapData;
    public uint dwServertime;
    public int iVIPLev;
    public int iEnemyPVPRankIndex;
    /// <summary>
    /// Last item in the layout and present only from version 207, so any lower cutVer omits it
    /// entirely.
    /// </summary>
    public PVPMatchPlayerGemData stMatchPlayerGemData;
    /* __CS_MetaDataBegin__ */

    public CSPVPBtlMatchRes() {
        // Both nested objects are created here because pack, unpack, load and visualize call their
        // methods without checking for null.
        this.stMatchPlayerMapData = new PVPMatchPlayerNode();
        this.stMatchPlayerGemData = new PVPMatchPlayerGemData();
    }

    /// <summary>
    /// Returns success without touching any field. unpack and load call the gem data's construct in
    /// the same role when that structure is absent from an older layout.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Rejects a null or empty array and a size larger than the array, so the write buffer
        // never covers more bytes than exist.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        // buffer and usedSize are written back only on success; after a failure, the caller's
        // usedSize keeps its previous value.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // For example, cutVer 0 becomes 207 and cutVer 300 also becomes 207, while cutVer 150 is
        // kept and drops only the gem data.
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            // The fixed part is written in this order for every version: int16, uint16, two single
            // bytes, the nested map data, then the uint32 time. These scalars take 10 bytes
            // besides the nested structure, and readers must consume them in the same order.
            iRet = destBuf.writeInt16( this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16( this.wStageLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8( this.bMatchPlayerPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8( this.bMatchPlayerPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = this.stMatchPlayerMapData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32( this.dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        // Each gated int32 adds four bytes when included, and every version check compares against
        // the clamped cutVer rather than the caller's value.
        if (VERSION_iVIPLev <= cutVer) {
            iRet = destBuf.writeInt32( this.iVIPLev);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        if (VERSION_iEnemyPVPRankIndex <= cutVer) {
            iRet = destBuf.writeInt32( this.iEnemyPVPRankIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // The gem data is appended last and only at version 207, so its size affects nothing
        // written before it.
        if (VERSION_stMatchPlayerGemData <= cutVer) {
            iRet = this.stMatchPlayerGemData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // Holds the result of the last write, which is success when every step succeeded.
        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, so it then reports how far reading got rather
        // than the size of a complete message.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Same clamping as pack. The reader must use the cutVer the sender packed with; otherwise
        // the optional fields shift, and later values are read from the wrong bytes.
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            // Reads follow exactly the order pack writes, overwriting this object's fields as they
            // go, so a failure midway leaves earlier fields updated and later ones unchanged.
            iRet = srcBuf.readInt16(ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wStageLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMatchPlayerPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMatchPlayerPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = this.stMatchPlayerMapData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        if (VERSION_iVIPLev <= cutVer) {
            iRet = srcBuf.readInt32(ref this.iVIPLev);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            // A field absent from an older layout is reset to 0 instead of keeping a value from an
            // earlier unpack into this same object.
            this.iVIPLev = 0;
        }

        if (VERSION_iEnemyPVPRankIndex <= cutVer) {
            iRet = srcBuf.readInt32(ref this.iEnemyPVPRankIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            this.iEnemyPVPRankIndex = 0;
        }

        if (VERSION_stMatchPlayerGemData <= cutVer) {
            iRet = this.stMatchPlayerGemData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            // Absent gem data is reset through its construct call, and a failing result from it is
            // returned just like a read error.
            iRet = this.stMatchPlayerGemData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // load follows unpack step for step. It differs only in this disableEndian call on the
        // source buffer and in calling load, not unpack, on the nested structures.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            iRet = srcBuf.readInt16(ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wStageLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMatchPlayerPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMatchPlayerPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = this.stMatchPlayerMapData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        if (VERSION_iVIPLev <= cutVer) {
            iRet = srcBuf.readInt32(ref this.iVIPLev);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            // As in unpack, older layouts reset the gated integers to 0 so stale values from a
            // previous load do not survive.
            this.iVIPLev = 0;
        }

        if (VERSION_iEnemyPVPRankIndex <= cutVer) {
            iRet = srcBuf.readInt32(ref this.iEnemyPVPRankIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            this.iEnemyPVPRankIndex = 0;
        }

        if (VERSION_stMatchPlayerGemData <= cutVer) {
            iRet = this.stMatchPlayerGemData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else {
            iRet = this.stMatchPlayerGemData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        // Builds the text in a fresh TdrVisualBuf and copies it out even when a field fails, so
        // buffer can hold partial output.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageLevel]", "{0:d}", this.wStageLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Byte fields print as two hex digits, so a level of 12 prints as 0x0c, while the other
        // integers print in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMatchPlayerPVPLevel]", "0x{0:x2}", this.bMatchPlayerPVPLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMatchPlayerPVPStar]", "0x{0:x2}", this.bMatchPlayerPVPStar);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Prints a label line for the nested structure and then its fields. A non-negative indent
        // goes one level deeper, while a negative indent is passed unchanged to the nested call.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMatchPlayerMapData]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else {
            if (0 > indent) {
                iRet = this.stMatchPlayerMapData.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stMatchPlayerMapData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwServertime]", "{0:d}", this.dwServertime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLev]", "{0:d}", this.iVIPLev);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyPVPRankIndex]", "{0:d}", this.iEnemyPVPRankIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The gem data is always printed, whatever layout version it was unpacked with, so after
        // an older unpack it shows the state left by construct.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMatchPlayerGemData]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else {
            if (0 > indent) {
                iRet = this.stMatchPlayerGemData.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stMatchPlayerGemData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }


    /// <summary>
    /// Checks the array bounds, then defers to the buffer overload, which only reports
    /// TDR_ERR_NOT_SUPPORTED, so neither overload ever sets sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
              if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
        return ret;

    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

            // No size information is computed for this message; callers get this code regardless
            // of the buffer contents.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED;
    }


    /* __CS_MetaDataEnd__ */

}


}
#pragma warning restore 108
#pragma warning restore 114
