/*
 * Holds a counted list of up to 50 StaticDataVersion entries and converts it to and from TDR
 * buffers. The ref-array entry points check the caller's array, wrap it and delegate to the buffer
 * overloads. Those overloads write or read iCount and then pass the same buffer and clamped
 * version to each entry's own pack, unpack, load or visualize, so the entries sit back to back
 * after the count. pack and unpack handle only the first iCount entries, while load always
 * processes all 50.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class UpdateConfig : tsf4g_csharp_interface
    {
        
        
        /// <summary>
        /// Number of meaningful entries in astStaticDataVersion; pack, unpack and visualize each
        /// require it to lie between 0 and 50.
        /// </summary>
        public int iCount;
        public StaticDataVersion[] astStaticDataVersion;
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        public UpdateConfig()
        {
            // All 50 entries are created here so unpack and load can fill them in place; later
            // calls reuse these objects rather than replacing them.
            astStaticDataVersion = new StaticDataVersion[50];
            for (int i = 0; i < 50; i++)
            {
                astStaticDataVersion[i]= new StaticDataVersion();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// The buffer reference and usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size); 
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            // The count is written as a signed 32-bit value; the range checks that follow keep the
            // loop inside the 50-element array.
            iRet = destBuf.writeInt32(this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (0 > iCount)
                return TdrError.ErrorType.TDR_ERR_DARRAY_LESS_THAN_LOW_LIMIT;
            if (50 < iCount)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            for (int i0 = 0;i0 < this.iCount; ++i0)
            {
                // Each entry appends its own encoding to destBuf using the already clamped cutVer,
                // and the first failing entry stops packing.
                iRet = this.astStaticDataVersion[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is reported whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf ntohBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref ntohBuf, cutVer);
            usedSize = ntohBuf.getUsedSize();
            return iRet;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // Negative and over-50 counts read from the buffer are refused before any entry is
            // touched.
            if (0 > iCount)
                return TdrError.ErrorType.TDR_ERR_DARRAY_LESS_THAN_LOW_LIMIT;
            if (50 < iCount)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            // Entries from index iCount to 49 are left as they were, so data from an earlier call
            // can remain there.
            for (int i0 = 0;i0 < this.iCount; ++i0)
            {
                iRet = this.astStaticDataVersion[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf ntohBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref ntohBuf, cutVer); 
            usedSize = ntohBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Fixed layout: iCount with no range check, then all 50 entries, each loaded in turn
            // from the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            for (int i0 = 0; i0 < 50; ++i0)
            {
                iRet = this.astStaticDataVersion[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (0 > iCount)
                return TdrError.ErrorType.TDR_ERR_DARRAY_LESS_THAN_LOW_LIMIT;
            if (50 < iCount)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            // Each entry is labelled with its index, and a null slot is skipped without output.
            for (int i0 = 0; i0 < this.iCount; ++i0)
            {
                if (null == this.astStaticDataVersion[i0])
                    continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStaticDataVersion]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // A negative indent is passed to nested entries unchanged; otherwise each level is
                // printed one step deeper.
                if (0 > indent)
                    iRet = this.astStaticDataVersion[i0].visualize(ref destBuf, indent, separator);
                else
                    iRet = this.astStaticDataVersion[i0].visualize(ref destBuf, indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_INVALID_VERSION without reading srcBuf or setting sizeInfo;
            // the byte-array overload above only checks and wraps its input before calling this.
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
    }
}
