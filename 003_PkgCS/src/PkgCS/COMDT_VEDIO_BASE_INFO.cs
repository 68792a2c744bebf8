/*
 * Serializes a record of a game mode byte, a dungeon type byte, a 32-bit resource id and exactly
 * two camp records to and from TDR buffers, and renders it as indented text. Each byte-array
 * overload of pack, unpack and load wraps the caller's array in a TdrWriteBuf or TdrReadBuf and
 * forwards to the matching buffer overload. That overload clamps the version, then handles the
 * fields in declaration order and stops at the first error. The camp records are handled by their
 * own pack, unpack, load and visualize on the same buffer object, so they follow straight after
 * the three scalar fields.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class COMDT_VEDIO_BASE_INFO:tsf4g_csharp_interface
    {
        /// <summary>
        /// Both camp slots are filled here because pack, unpack and load index astCampInfo[0] and
        /// [1] directly without creating elements; the array and its two entries must exist before
        /// any of them runs.
        /// </summary>
        public COMDT_VEDIO_BASE_INFO()
        {
            astCampInfo = new COMDT_CAMP_INFO[2];
            for (int i=0; i<2; ++i)
            {
                astCampInfo[i] = new COMDT_CAMP_INFO();
            }
        }
    
        /// <summary>
        /// Does no initialization of its own and reports TDR_NO_ERROR; the values set by the
        /// constructor are left as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before building a write
        /// buffer over the first size bytes. Only on success are buffer and usedSize updated, with
        /// the write buffer's array and the byte count written. Any exception thrown while packing
        /// becomes TDR_ERR_FAIL_TO_CALL_ENGINE.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or one above CURRVERSION means the newest layout, so 0 and 50 both
            // become 44 here. The clamped value, not the caller's, is what each camp record
            // receives.
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            // Writes in a fixed order: bGameMode and bDungeonType as one byte each, then dwResID
            // as a 32-bit value, then the two camp records. unpack and load read back in this same
            // order, so a layout change must be made in all three methods.
            iRet = destBuf.writeUInt8(bGameMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bDungeonType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            // Both camp entries are written whatever they contain. An error from the second entry
            // returns after the first is already in destBuf.
            for(int i0=0; i0<2; ++i0)
            {
                iRet = astCampInfo[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so the caller learns how many
        /// bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            // Each value read overwrites this object's field at once. A read that fails midway
            // therefore leaves the earlier fields updated and the later ones unchanged.
            iRet = srcBuf.readUInt8(ref bGameMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bDungeonType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            for(int i0 = 0; i0 < 2; ++i0)
            {
                iRet = astCampInfo[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
        
        /// <summary>
        /// Same checks, exception handling and usedSize reporting as the unpack wrapper, but
        /// forwards to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the read buffer before any field is read.
            // The same buffer is then passed on to the camp records.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            iRet = srcBuf.readUInt8(ref bGameMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bDungeonType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            for(int i0 = 0; i0 < 2; ++i0)
            {
                iRet = astCampInfo[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
           
        public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Each field is printed as one entry through TdrBufUtil.printVariable. The two byte fields
        /// appear as two-digit hex, so 5 prints as 0x05, and dwResID appears in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGameMode]", "0x{0:x2}",
                bGameMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDungeonType]", "0x{0:x2}",
                bDungeonType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResID]", "{0:d}",
                dwResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            for(int i0=0; i0<2; ++i0)
            {            
                // A null camp slot is skipped and produces neither a label nor nested output.
                if (null == astCampInfo[i0])
                {
                    continue;
                }
            
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCampInfo]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            
                // A negative indent is passed to the nested record unchanged, while a non-negative
                // one grows by one level. For example, -1 stays -1 and 2 becomes 3.
                if (0 > indent)
                {
                    iRet = astCampInfo[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCampInfo[i0].visualize(ref destBuf, (indent + 1), separator);
                }
            
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
         
        /// <summary>
        /// After the array bounds check, the result is whatever the overload below returns, which
        /// is TDR_ERR_NO_SIZE_INFO_DEFINED_IN_META_FOR_COLUMN.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
         
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO_DEFINED_IN_META_FOR_COLUMN;
        }
        
        
        public byte       bGameMode;    /* 副本类型 */
        public byte       bDungeonType;    /* 地下城类型 */
        public uint   dwResID;    /* 副本资源 */
        /// <summary>
        /// Must hold two non-null entries for pack, unpack and load, which index 0 and 1 directly.
        /// </summary>
        public COMDT_CAMP_INFO[]  astCampInfo;    /* 队伍 */

        /// <summary>
        /// These are the oldest and newest layout versions accepted by pack, unpack and load;
        /// cutVer is clamped against them before any field is touched.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(44);
    }
}
