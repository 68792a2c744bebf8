/*
 * Holds one building-change payload as a tagged union whose tag lives outside this class. The
 * caller passes a selector, and each operation touches only the member that selector picks, so
 * pack, unpack, load and visualize must all get the same selector. Selector 0 or 1 picks stBdData,
 * 2 picks stDelBlock, 3 picks stMovingData, 4 picks stNPCWorker, and any other value picks a
 * single bReserve byte. The byte-array overloads check the array, wrap it in a TDR read or write
 * buffer and delegate to the buffer overloads, which clamp cutVer and hand the chosen member that
 * buffer and version. construct, unpack and load create a missing member on demand, while pack and
 * visualize need it to exist already.
 */
using System;
namespace PkgCS
{
        public class CSBuildingChgData
        {
                /// <summary>
                /// Written or read as one byte only when the selector is outside 0 to 4; construct
                /// sets it to 0 for such selectors.
                /// </summary>
                public byte bReserve;
                /// <summary>
                /// Member for selectors 0 and 1; both values lead here and produce the same bytes,
                /// so the payload alone does not tell them apart.
                /// </summary>
                public ComDtBuilding stBdData;
                /// <summary>
                /// Member for selector 2.
                /// </summary>
                public CSLandBlock stDelBlock;
                /// <summary>
                /// Member for selector 3.
                /// </summary>
                public CSLandMoveingData stMovingData;
                /// <summary>
                /// Member for selector 4.
                /// </summary>
                public ComDtWorkerList stNPCWorker;
                /// <summary>
                /// Lowest cutVer that pack, unpack and load accept; a smaller value after clamping
                /// ends them with TDR_ERR_CUTVER_TOO_SMALL.
                /// </summary>
                public static readonly uint BASEVERSION = 1;
                /// <summary>
                /// Highest cutVer; a cutVer of 0 or above this is replaced by it before use, so 20
                /// becomes 13 and 0 becomes 13.
                /// </summary>
                public static readonly uint CURRVERSION = 13;
                /// <summary>
                /// Leaves all four members null; each comes into being only when construct, unpack
                /// or load is called with its selector, and pack or visualize on a selector whose
                /// member is still null returns TDR_ERR_ARG_IS_NULL.
                /// </summary>
                public CSBuildingChgData()
                {
                        stBdData = null;
                        stDelBlock = null;
                        stMovingData = null;
                        stNPCWorker = null;
                }
                /// <summary>
                /// Prepares only the member picked by selector: it creates that member if null and
                /// calls its construct, passing any error back; other members are left as they are.
                /// For a selector outside 0 to 4, such as 9, it only sets bReserve to 0.
                /// Constructing with one selector and packing with another gives
                /// TDR_ERR_ARG_IS_NULL if the packed member was never created.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType construct (Int64 selector) {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        // The range test covers 0 and 1 together; a negative selector such as -1
                        // fails it and every equality test, so it falls through to the bReserve
                        // branch.
                        if (1 >= selector && 0 <= selector) {
                                if (null == stBdData)
                                {
                                        stBdData = new ComDtBuilding();
                                }
                                ret = stBdData.construct();
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                        }
                        else if (2 == selector) {
                                if (null == stDelBlock)
                                {
                                        stDelBlock = new CSLandBlock();
                                }
                                ret = stDelBlock.construct();
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                        }
                        else if (3 == selector) {
                                if (null == stMovingData)
                                {
                                        stMovingData = new CSLandMoveingData();
                                }
                                ret = stMovingData.construct();
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                        }
                        else if (4 == selector) {
                                if (null == stNPCWorker)
                                {
                                        stNPCWorker = new ComDtWorkerList();
                                }
                                ret = stNPCWorker.construct();
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                {
                                        return ret;
                                }
                        }
                        else
                                bReserve = 0;
                        return ret;
                }
                /// <summary>
                /// Byte-array entry point: wraps the first size bytes of buffer in a TdrWriteBuf
                /// and packs into it. An empty array, or a size larger than the array, returns
                /// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
                        {
                                // buffer and usedSize are updated only on success: buffer is taken
                                // back from the write buffer and usedSize is set to the bytes
                                // written. On any error both keep the caller's values.
                                buffer = destBuf.getBeginPtr();
                                usedSize = destBuf.getUsedSize();
                                
                        }
                        return ret;
                }
                /// <summary>
                /// Writes only the chosen member and no tag byte of its own, so the reader must
                /// learn the selector another way; CSBuildingChgInfo does this by writing bType
                /// first. The chosen member gets the same destBuf and the clamped cutVer.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        // A cutVer of 0 means the current version, and any value above CURRVERSION
                        // is lowered to it. So 15 becomes 13, while 5 reaches the member
                        // unchanged.
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        if (1 >= selector && 0 <= selector) {
                                // Unlike unpack, pack does not create a missing member; construct,
                                // unpack, load or a direct assignment must have set it first.
                                if (null == stBdData)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = stBdData.pack(ref destBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (2 == selector) {
                                if (null == stDelBlock)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = stDelBlock.pack(ref destBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (3 == selector) {
                                if (null == stMovingData)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = stMovingData.pack(ref destBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (4 == selector) {
                                if (null == stNPCWorker)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = stNPCWorker.pack(ref destBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else
                        {
                                // Fallback arm: exactly one byte, bReserve, is written, so a
                                // selector such as 200 still yields a one-byte payload rather than
                                // an error.
                                ret = destBuf.writeUInt8(bReserve);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Reads from the first size bytes of buffer through a TdrReadBuf. usedSize is set
                /// from the read buffer even when the unpack fails, unlike the pack wrapper, which
                /// leaves usedSize alone on failure.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
                        usedSize = srcBuf.getUsedSize();
                        return ret;
                }
                /// <summary>
                /// Mirrors pack, with the same selector-to-member mapping and cutVer clamping, but
                /// a missing member is created before it unpacks itself from srcBuf. Any read error
                /// from the member or from bReserve is returned at once.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        if (1 >= selector && 0 <= selector) {
                                // An existing member object is reused rather than replaced.
                                if (null == stBdData)
                                {
                                        stBdData = new ComDtBuilding();
                                }
                                ret = stBdData.unpack(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (2 == selector) {
                                if (null == stDelBlock)
                                {
                                        stDelBlock = new CSLandBlock();
                                }
                                ret = stDelBlock.unpack(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (3 == selector) {
                                if (null == stMovingData)
                                {
                                        stMovingData = new CSLandMoveingData();
                                }
                                ret = stMovingData.unpack(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (4 == selector) {
                                if (null == stNPCWorker)
                                {
                                        stNPCWorker = new ComDtWorkerList();
                                }
                                ret = stNPCWorker.unpack(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else
                        {
                                // Fallback arm reads one byte into bReserve, matching the single
                                // byte that pack writes for the same selector.
                                ret = srcBuf.readUInt8(ref bReserve);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Same array checks and usedSize handling as the unpack wrapper, but routes to
                /// load.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
                        usedSize = srcBuf.getUsedSize();
                        return ret;
                }
                /// <summary>
                /// Same branches, member creation and cutVer handling as unpack, but calls load on
                /// each member instead of unpack.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
                {
                        // disableEndian is called on srcBuf before the cutVer check and before any
                        // read; apart from calling load on the members, it is the only step that
                        // sets this method apart from unpack.
                        srcBuf.disableEndian();
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        if (1 >= selector && 0 <= selector) {
                                if (null == stBdData)
                                {
                                        stBdData = new ComDtBuilding();
                                }
                                ret = stBdData.load(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (2 == selector) {
                                if (null == stDelBlock)
                                {
                                        stDelBlock = new CSLandBlock();
                                }
                                ret = stDelBlock.load(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (3 == selector) {
                                if (null == stMovingData)
                                {
                                        stMovingData = new CSLandMoveingData();
                                }
                                ret = stMovingData.load(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (4 == selector) {
                                if (null == stNPCWorker)
                                {
                                        stNPCWorker = new ComDtWorkerList();
                                }
                                ret = stNPCWorker.load(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else
                        {
                                ret = srcBuf.readUInt8(ref bReserve);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Private helper that renders into a fresh TdrVisualBuf and returns its text
                /// through buffer; buffer is assigned whatever ret is.
                /// </summary>
                private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrVisualBuf strBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref strBuf, indent, separator);
                        buffer = strBuf.getVisualBuf();
                        return ret;
                }
                /// <summary>
                /// Renders the chosen member as a bracketed name line followed by the member's own
                /// output, or renders the bReserve line for other selectors. It neither creates
                /// members nor clamps anything, and a null chosen member yields TDR_ERR_ARG_IS_NULL
                /// before any text is written.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (1 >= selector && 0 <= selector) {
                                if (null == stBdData)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBdData]", true);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                                // Nested output goes one level deeper, so indent 2 gives the
                                // member indent 3; a negative indent is passed through unchanged,
                                // so -1 stays -1 for the member.
                                if (0 > indent)
                                        ret = stBdData.visualize(ref destBuf, indent, separator);
                                else
                                        ret = stBdData.visualize(ref destBuf, indent + 1, separator);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (2 == selector) {
                                if (null == stDelBlock)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDelBlock]", true);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                                if (0 > indent)
                                        ret = stDelBlock.visualize(ref destBuf, indent, separator);
                                else
                                        ret = stDelBlock.visualize(ref destBuf, indent + 1, separator);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (3 == selector) {
                                if (null == stMovingData)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMovingData]", true);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                                if (0 > indent)
                                        ret = stMovingData.visualize(ref destBuf, indent, separator);
                                else
                                        ret = stMovingData.visualize(ref destBuf, indent + 1, separator);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else if (4 == selector) {
                                if (null == stNPCWorker)
                                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNPCWorker]", true);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                                if (0 > indent)
                                        ret = stNPCWorker.visualize(ref destBuf, indent, separator);
                                else
                                        ret = stNPCWorker.visualize(ref destBuf, indent + 1, separator);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        else
                        {
                                // bReserve is shown with the format "0x{0:x2}", so a value of 10
                                // reads 0x0a.
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
        }
}
