/*
 * Holds a counted list of up to ten ResHeroPvpIdipConfig records and serializes it through TDR
 * buffers as the count iCnt followed by the entries. pack and unpack limit the count to 0..10 and
 * handle only the first iCnt entries. Each entry is delegated to its own method on the same
 * buffer, so entries follow one another in the stream. load instead reads the count and then all
 * ten entries, with no range check. visualize prints the count, then each used entry one indent
 * level deeper.
 */
using sys = System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResHeroPvpIdipCfgList: tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Number of entries in use in astCfgList. pack, unpack and visualize accept only 0 to 10.
        /// </summary>
        public int iCnt;
        /// <summary>
        /// Allocated by the constructor with ten objects, so unpack and load fill existing entries
        /// in place instead of creating them while reading.
        /// </summary>
        public ResHeroPvpIdipConfig [] astCfgList;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ResHeroPvpIdipCfgList()
        {
            // The size 10 matches the upper bound checked on iCnt and the fixed loop count in
            // load. Changing one without the others lets indexing run past the array or leaves
            // slots unread.
            astCfgList = new ResHeroPvpIdipConfig [10];
            for (int i = 0; i < 10; i++)
            {
                astCfgList[i] = new ResHeroPvpIdipConfig();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only when every field and entry packed without error.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The count is written before it is checked. A count outside 0..10 therefore returns
            // an error after the count is already in destBuf, and before any entry is written.
            iRet = destBuf.writeInt32(this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > this.iCnt) 
            { 
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            // Example: iCnt 3 packs entries 0, 1 and 2. iCnt 0 writes only the count. iCnt 11
            // returns TDR_ERR_REFER_SURPASS_COUNT.
            if (10 < this.iCnt)
            { 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            for (int i = 0; i < this.iCnt; i++)
            {
                // Each entry packs into the same destBuf with the clamped cutVer, so entries
                // follow the count back to back. A failure stops the loop at the failing index.
                iRet = astCfgList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
            
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =unpack(ref srcBuf, cutVer);
            
            // usedSize is reported even when unpack fails, showing how much was read before the
            // error.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The count is stored in this.iCnt before validation, so after a range error iCnt
            // holds the rejected value.
            iRet = srcBuf.readInt32(ref this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > this.iCnt)
            { 
                return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            if (10 < this.iCnt) 
            { 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            // Only the first iCnt slots are overwritten. Slots from iCnt up to index 9 keep
            // whatever they held before this call.
            for (int i = 0; i < this.iCnt; i++)
            {
                iRet = astCfgList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer  || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The endian setting is changed before anything is read, as in every load method here.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Unlike unpack, the count read here is not range-checked.
            iRet = srcBuf.readInt32(ref this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reads all ten entries whatever iCnt holds, so load expects the count followed by
            // exactly ten entry records. With iCnt 2 it still consumes ten entries from srcBuf.
            for (int i = 0; i < 10; i++)
            {
                iRet = astCfgList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet =  TdrError.ErrorType.TDR_NO_ERROR;
            
            // The count is printed before it is checked, so an out-of-range count appears in the
            // output ahead of the returned error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", this.iCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            if (0 > this.iCnt) 
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            if (10 < this.iCnt) 
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            for (int i = 0; i < this.iCnt; i++)
            {
                // Slots that outside code has set to null are skipped with no label line.
                if (null == astCfgList[i])
                {
                    continue;
                }
                
                // Emits the astCfgList label with index i ahead of that entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCfgList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // A negative indent is passed on unchanged. Otherwise nested entries print one
                // level deeper, so indent 2 gives the entries indent 3.
                if(0 > indent)
                {
                    iRet = astCfgList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCfgList[i].visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }    
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =getSizeInfo(srcBuf, ref sizeInfo);
            
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {   
            // Always returns this error without touching srcBuf or sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
    };
}
