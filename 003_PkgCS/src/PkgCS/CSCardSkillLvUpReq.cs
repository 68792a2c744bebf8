/*
 * Holds a skill level-up request: a card type byte, a 64-bit card ID, and up to ten
 * CSCardSkillLevelInfo entries whose live count is bCount. It converts the request to and from TDR
 * bytes and text. The byte-array overloads check and wrap a caller array and defer to the buffer
 * overloads, which handle the scalars and then call each element's own method with the same buffer
 * and cutVer. pack, unpack and visualize honour bCount and refuse values above 10, while load
 * skips that check and reads all ten slots. The constructor fills all ten slots, so element calls
 * meet a null entry only if a caller replaces one.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSCardSkillLvUpReq : tsf4g_csharp_interface
    {
        public static readonly uint  BASEVERSION = 1;
        public static readonly uint  CURRVERSION = 1;
        public byte  bCardType;
        public ulong  ullUniqID;
        public byte  bCount;
        public CSCardSkillLevelInfo [] astContext;
        public CSCardSkillLvUpReq()
        {
            // Ten fixed slots are allocated up front, matching the bound of 10 checked by pack,
            // unpack and visualize; bCount picks how many of them those methods use.
            astContext = new CSCardSkillLevelInfo [10];
            for (int i = 0;i < 10;++i)
            {
                astContext[i] = new CSCardSkillLevelInfo();
            }
        }
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            // Layout is bCardType (1 byte), ullUniqID (8), bCount (1), then bCount entries of 3
            // bytes each, so bCount 2 gives 10 + 6 = 16 bytes.
            iRet = destBuf.writeUInt8(bCardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt64(ullUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 10 fails with TDR_ERR_OUT_OF_DEFINE_RANGE, since slots past index 9 do
            // not exist. The check runs after bCount has been written. A count of 0 packs no
            // entries.
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_DEFINE_RANGE;
            }
            // Only the first bCount slots are written, in index order; slots beyond that are
            // skipped whatever they hold.
            for (int i = 0;i < bCount;++i)
            {
            
                iRet = astContext[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
 
            }
 
        return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            iRet = srcBuf.readUInt8(ref bCardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref ullUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // bCount is read before the entries because it decides how many entries follow.
            iRet = srcBuf.readUInt8(ref bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A received count over 10 is refused before the loop so it cannot index past the
            // ten-slot array. Slots from bCount upward keep whatever they held before.
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_DEFINE_RANGE;
            }
            for (int i = 0;i < bCount;++i)
            {
            
                iRet = astContext[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Switches off endian handling on the caller's srcBuf before reading. Each element's load,
        /// called in the loop below, repeats the call on the same buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            iRet = srcBuf.readUInt8(ref bCardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref ullUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unlike unpack, this loop ignores the bCount just read and always reads all ten
            // entries, 30 bytes after the 10-byte header.
            for (int i = 0;i < 10;++i)
            {
            
                iRet = astContext[i].load(ref srcBuf, cutVer);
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
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                 
            // Byte fields print as two hex digits, so bCount 3 appears as 0x03, while ullUniqID
            // prints in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCardType]", "0x{0:x2}", bCardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", ullUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count over 10 stops the dump after the three scalar lines have already been
            // printed.
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_DEFINE_RANGE;
            }
            for (int i = 0;i < bCount;++i)
            {
                // Null slots are skipped silently, so the dump can list fewer entries than bCount.
                if (null == astContext[i])
                {
                continue;
                }

                // Emits the [astContext] label with index i ahead of that entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astContext]", i,true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Nested entries go one level deeper, e.g. indent 2 gives 3, but a negative indent
                // is passed on unchanged.
                if (0 > indent)
                {
                    iRet = astContext[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astContext[i].visualize(ref destBuf, (indent + 1), separator);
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
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_ERROR_CONVERT_TYPE without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_ERROR_CONVERT_TYPE;
        }
    }
}
