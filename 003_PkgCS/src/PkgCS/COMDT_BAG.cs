/*
 * Holds a count and a fixed array of three COMDT_BAG_INFO records, and converts them to and from
 * TDR byte buffers or a text dump. Each byte[] entry point checks the buffer, wraps it in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands it to the overload of the same name. That
 * overload clamps cutVer, handles bCnt, and then calls the same method on each COMDT_BAG_INFO
 * entry in turn. pack and unpack carry only the first bCnt entries, while load walks all three
 * slots, so the two read paths expect different byte layouts. The astBags array is created once in
 * the constructor and every read refills it in place.
 */
namespace PkgCS
{
    public class COMDT_BAG : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest layout versions this type understands; both are 1, so after clamping
        /// any cutVer given to pack, unpack or load becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)1);
        public static readonly uint CURRVERSION = ((uint)1);
        /// <summary>
        /// Number of astBags entries in use; pack, unpack and visualize reject values above 3 with
        /// TDR_ERR_INDEX_VALUE_VIOLATE.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// Has length 3 after construction; only indexes below bCnt travel through pack and unpack.
        /// </summary>
        public PkgCS.COMDT_BAG_INFO[] astBags;

        public COMDT_BAG()
        {
            // Every slot is filled here so the read methods can call unpack or load on each entry
            // without a null test; the length 3 must match the bound tested on bCnt.
            astBags = new PkgCS.COMDT_BAG_INFO[3];
            
            for (int i0 = 0; i0 < 3; ++i0) 
            {
                astBags[i0] = new PkgCS.COMDT_BAG_INFO();
            }
        }
        /// <summary>
        /// Reports TDR_NO_ERROR and leaves every field as the constructor set it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is built.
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
                // buffer and usedSize are assigned only when packing succeeded; on failure the
                // caller's variables keep their previous values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer = 0)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or one newer than CURRVERSION, is clamped to CURRVERSION; for
            // example, cutVer 5 becomes 1 and cutVer 0 becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_ENOUGH; 
            }
            

            // Layout: one count byte, then bCnt packed COMDT_BAG_INFO records back to back; with
            // bCnt 2, only astBags[0] and astBags[1] are written and astBags[2] is skipped.
            ret = destBuf.writeUInt8(bCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The count byte has already been written when this bound is checked, so a rejected
            // count still leaves that byte in destBuf.
            if (3 < bCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            for (int i0 = 0; i0 < bCnt; ++i0) 
            {
                ret = astBags[i0].pack(ref destBuf, cutVer);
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

            // usedSize is assigned even when unpack returns an error, reporting how far srcBuf had
            // been read.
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
            
            // bCnt is overwritten before its bound is checked, so a rejected input leaves the
            // out-of-range count in this object.
            ret = srcBuf.readUInt8(ref bCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (3 < bCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            // Entries at and beyond bCnt are not touched and keep whatever an earlier read left in
            // them.
            for (int i0 = 0; i0 < bCnt; ++i0) 
            {
                ret = astBags[i0].unpack(ref srcBuf, cutVer);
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
            // Calls disableEndian on srcBuf before reading, which unpack does not do.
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
            
            ret = srcBuf.readUInt8(ref bCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // All three slots are loaded whatever bCnt holds, and bCnt is not bounded here, so the
            // source must contain one count byte followed by three full COMDT_BAG_INFO images.
            for (int i0 = 0; i0 < 3; ++i0) 
            {
                ret = astBags[i0].load(ref srcBuf, cutVer);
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

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (3 < bCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_VALUE_VIOLATE;
            }
            
            for (int i0 = 0; i0 < bCnt; ++i0) 
            {

                // A slot a caller has set to null is skipped without printing its index header.
                if (null == astBags[i0])
                {
                    continue;
                }
                
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBags]", i0, true);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
                // A negative indent is passed to the entries unchanged; a non-negative one grows
                // by one per nesting level, so indent 2 prints entries at indent 3.
                if (0 > indent)
                {
                    ret =  astBags[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret =  astBags[i0].visualize(ref destBuf, indent + 1, separator);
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
            // Unlike the other byte[] wrappers this does not test for null, so a null buffer
            // throws when GetLength is called.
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
        /// Reports TDR_ERR_NOT_AVAILABLE_FUNCTION and leaves sizeInfo unchanged, so the byte[]
        /// overload can only return this or TDR_ERR_INVALID_PARAM.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_AVAILABLE_FUNCTION;
        }

    }

}
