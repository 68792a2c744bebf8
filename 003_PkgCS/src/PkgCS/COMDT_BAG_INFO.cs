/*
 * Describes one bag as a type byte, a 32-bit item count and a fixed array of 512 BagItem records,
 * and moves it to and from TDR buffers or a readable text dump. Each byte[] entry point validates
 * the buffer, wraps it, and calls the overload of the same name. That overload clamps cutVer,
 * reads or writes bBagType and dwCnt, and then passes the items through the matching BagItem
 * method. pack and unpack move only the first dwCnt items, while load walks all 512, so load
 * expects a fixed-size image. COMDT_BAG invokes these methods on each bag slot it processes.
 */
namespace PkgCS
{
    public class COMDT_BAG_INFO : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so any cutVer reaching the clamp below ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)1);
        public static readonly uint CURRVERSION = ((uint)1);
        /// <summary>
        /// Travels as a single byte; visualize prints it as two hex digits, so 7 shows as 0x07.
        /// </summary>
        public byte bBagType;
        /// <summary>
        /// Number of astItems entries in use; pack, unpack and visualize refuse values above 512
        /// with TDR_ERR_INDEX_VALUE_VIOLATE.
        /// </summary>
        public uint dwCnt;
        /// <summary>
        /// Has length 512 after construction, and its elements are reused by every read.
        /// </summary>
        public PkgCS.BagItem[] astItems;

        public COMDT_BAG_INFO()
        {
            // All 512 items are created up front so unpack and load can fill them in place; 512 is
            // also the bound tested on dwCnt.
            astItems = new PkgCS.BagItem[512];
            
            for (int i0 = 0; i0 < 512; ++i0) 
            {
                astItems[i0] = new PkgCS.BagItem();
            }
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
			// Rejects a null or empty array, or a size beyond the array length, before a
			// TdrWriteBuf is made.
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0)) 
			{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer and usedSize change only on success; an error leaves both
                // variables as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer = 0)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, so cutVer 0 and
            // cutVer 9 both become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_ENOUGH; 
            }
            

            // Layout: bBagType as one byte, dwCnt as four bytes, then dwCnt BagItem records; for
            // dwCnt 3 that is a five-byte header followed by items 0 to 2.
            ret = destBuf.writeUInt8(bBagType);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt32(dwCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Type and count are already written when this bound fails, so the five header bytes
            // remain in destBuf.
            if (512 < dwCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            // i0 is an int and dwCnt a uint, so C# compares them as long and the test cannot wrap;
            // the bound above keeps i0 below 512.
            for (int i0 = 0; i0 < dwCnt; ++i0) 
            {
                ret = astItems[i0].pack(ref destBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0)) 
			{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

            // usedSize is reported even on error, giving the read position reached in srcBuf.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_ENOUGH;
            }
            
            ret = srcBuf.readUInt8(ref bBagType);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // dwCnt is stored before its bound is checked, so a rejected count stays in the
            // object; a value above 512 stops the read before any item is touched.
            ret = srcBuf.readUInt32(ref dwCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (512 < dwCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            // Items at and beyond dwCnt are left as an earlier read or the constructor set them.
            for (int i0 = 0; i0 < dwCnt; ++i0) 
            {
                ret = astItems[i0].unpack(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0)) 
			{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
        {
            // Calls disableEndian on srcBuf before reading, a step unpack skips.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_ENOUGH;
            }
            
            ret = srcBuf.readUInt8(ref bBagType);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt32(ref dwCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Every one of the 512 items is loaded whatever dwCnt says, and dwCnt is not bounded
            // here, so the source must hold five header bytes followed by 512 full BagItem images.
            for (int i0 = 0; i0 < 512; ++i0) 
            {
                ret = astItems[i0].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBagType]", "0x{0:x2}", bBagType);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // dwCnt is printed in decimal, so 12 shows as 12, while the type byte above uses hex.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCnt]", "{0:d}", dwCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (512 < dwCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            for (int i0 = 0; i0 < dwCnt; ++i0) 
            {

                // A null item is skipped without printing its index header.
                if (null == astItems[i0])
                {
                    continue;
                }
                
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i0, true);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
                // A negative indent is passed to items unchanged; a non-negative one is raised by
                // one, so indent 0 prints items at indent 1.
                if (0 > indent)
                {
                    ret =  astItems[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret =  astItems[i0].visualize(ref destBuf, indent + 1, separator);
                }

                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // No null test here, so a null buffer throws when GetLength is called rather than
            // returning TDR_ERR_INVALID_PARAM.
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Reports TDR_ERR_NOT_AVAILABLE_FUNCTION without reading srcBuf or setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_AVAILABLE_FUNCTION;
        }

    }

}
