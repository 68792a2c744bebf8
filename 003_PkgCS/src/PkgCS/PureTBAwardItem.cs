/*
 * Holds one award entry: an 8-bit bType followed by four 32-bit values (dwId, dwNum, dwLevel,
 * dwStarLevel), converted to and from the TDR buffer types. pack writes the fields in declaration
 * order, and unpack and load read them back in that same order. load differs from unpack only by
 * calling disableEndian on the source buffer first. The byte-array overloads validate the array,
 * build a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads, which clamp cutVer and
 * stop at the first failing field. visualize prints each field with a label and a per-field
 * format.
 */
namespace PkgCS
{
    using System;
    using tsf4g_tdr_csharp;
    
    
    // Generate PkgCS.PureTBAwardItem
    public class PureTBAwardItem : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Both version constants are 1, so pack, unpack and load always run with cutVer 1 once
        /// clamped.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// bType is the only 8-bit field and comes first on the wire; the 32-bit fields follow in
        /// declaration order, and every serializer here depends on that sequence.
        /// </summary>
        public byte bType;
        
        public uint dwId;
        
        public uint dwNum;
        
        public uint dwLevel;
        
        public uint dwStarLevel;

        public PureTBAwardItem()
        {
        }
        
        /// <summary>
        /// Initializes nothing and always returns TDR_NO_ERROR, so the fields keep their C#
        /// defaults of zero until set or read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past the end of the array (for example size 20 with
            // a 10-byte array), returns TDR_ERR_OUT_OF_MEMROY without touching buffer or usedSize.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The caller's buffer and usedSize change only when all five writes succeed.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and anything above CURRVERSION is lowered to it: 0
            // becomes 1 and 3 becomes 1.
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(PureTBAwardItem.CURRVERSION) > 0)))
            {
                cutVer = PureTBAwardItem.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(PureTBAwardItem.BASEVERSION) < 0)))
            {
                // After clamping, cutVer equals 1 and BASEVERSION is 1, so this branch is reached
                // only if BASEVERSION is raised above CURRVERSION.
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            // Writes go in declaration order, and each result is checked; if dwNum fails, for
            // example, bType and dwId have already been written to destBuf, and dwLevel and
            // dwStarLevel are skipped.
            iRet = destBuf.writeUInt8(this.bType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwStarLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not the unpack succeeded, so a failed read still
            // tells the caller what srcBuf.getUsedSize counted.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(PureTBAwardItem.CURRVERSION) > 0)))
            {
                cutVer = PureTBAwardItem.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(PureTBAwardItem.BASEVERSION) < 0)))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            // The read order must mirror pack. Reading dwId before bType would take the bType byte
            // into dwId and shift every later field.
            iRet = srcBuf.readUInt8(ref this.bType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // Each read stores directly into this object, so on a failure the fields read so far
            // hold new values and the remaining ones keep their previous contents.
            iRet = srcBuf.readUInt32(ref this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwStarLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Calls disableEndian on srcBuf before reading, then follows the same version clamp and
        /// field sequence as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disable Endian 
            srcBuf.disableEndian();
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer.CompareTo(PureTBAwardItem.CURRVERSION) > 0)))
            {
                cutVer = PureTBAwardItem.CURRVERSION;
            }
            // Judge Version
            if (((cutVer > 0) 
                        && (cutVer.CompareTo(PureTBAwardItem.BASEVERSION) < 0)))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
            }
            // Same five reads as unpack, with the same partial-update behaviour when one of them
            // fails.
            iRet = srcBuf.readUInt8(ref this.bType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwStarLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call, and its contents are assigned to buffer
            // even if an earlier printVariable call failed.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Declare and Initialize Variable
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 0x{0:x2} shows bType as two lowercase hex digits, so 10 prints as 0x0a and 255 as
            // 0xff; the 32-bit fields below use {0:d}, so 1000 prints as 1000.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // Printing stops at the first failing field, so any later labels are missing from the
            // output.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", this.dwNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", this.dwLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", this.dwStarLevel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        //  Get Variable Size Function 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Declare and Initialize Variable
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                // The array length is checked against size here, and an empty array or a size
                // beyond its end returns TDR_ERR_OUT_OF_MEMROY.
                return TdrError.ErrorType.TDR_ERR_OUT_OF_MEMROY;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_FAILED_TYPE_REFERTOR without reading srcBuf, leaving sizeInfo
            // unchanged.
            return TdrError.ErrorType.TDR_ERR_FAILED_TYPE_REFERTOR;
        }
    }
}
