/*
 * Converts one record of four fields (an id, two 128-byte zero-terminated name buffers and a
 * diamond cost) to and from TDR byte buffers, and renders it as text. The overloads taking byte[]
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overloads,
 * which handle the fields in declaration order and stop at the first error. pack writes each name
 * behind a 4-byte length that counts its terminating zero; unpack reads that same layout back and
 * validates it. load reads a layout without length prefixes, after calling disableEndian on the
 * read buffer. The buffer overload of getSizeInfo reports TDR_ERR_USER without reading anything.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;
    
    
    public class ResGangIconConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Both version constants are 1, and cutVer is clamped into that range before use, so any
        /// cutVer passed to pack, unpack or load is treated as 1 and the low-version return cannot
        /// be taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public uint dwId;
        
        public byte[] szPicName;
        
        public byte[] szSfxName;
        
        public uint dwDiamondCost;
        
        public ResGangIconConfig()
        {
            // Fixed 128-byte capacity for each name. pack accepts at most 127 content bytes so the
            // terminating zero still fits, and unpack rejects a prefixed length above 128.
            this.szPicName = new byte[128];
            this.szSfxName = new byte[128];
        }
        
        public TdrError.ErrorType construct()
        {
            // Does no initialisation; the arrays are already allocated by the constructor.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The array must be non-null and non-empty, and size may not exceed its length.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);;
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet)){
                // buffer and usedSize are only updated when packing succeeds; on error the
                // caller's values are left as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or one newer than CURRVERSION means "use the current version".
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))){
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)){
                return TdrError.ErrorType.TDR_ERR_SRCBUF_LOW_VERSION_VALUE_FOR_HIGHER_HOSTVERION;
            }
            iRet = destBuf.writeUInt32(this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // Remembers where the length field goes and reserves its 4 bytes, so the real length
            // can be written there once the string has been written.
            int szPicCountPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            int szPicLenPos1 = destBuf.getUsedSize();
            int szPicCount1 = TdrTypeUtil.cstrlen(this.szPicName);
            // A count of 128 means cstrlen found no zero in the array, so the content plus
            // terminator would not fit.
            if ((szPicCount1 >= 128)){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_MEMORY_FOR_UNPACK;
            }
            iRet = destBuf.writeCString(this.szPicName, szPicCount1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // The stored length covers the string bytes plus the single zero written above; for
            // "icon" it is 5, and it overwrites the reserved slot at szPicCountPos1.
            uint szPicMemberUsedSize1 = (uint)((destBuf.getUsedSize() - szPicLenPos1));
            iRet = destBuf.writeUInt32(szPicMemberUsedSize1, szPicCountPos1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // Same reserve, write and back-fill sequence for the second name. With names "icon"
            // and "fx" the whole record is 4 + 4 + 5 + 4 + 3 + 4 = 24 bytes.
            int szSfxCountPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            int szSfxLenPos1 = destBuf.getUsedSize();
            int szSfxCount1 = TdrTypeUtil.cstrlen(this.szSfxName);
            if ((szSfxCount1 >= 128)){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_MEMORY_FOR_UNPACK;
            }
            iRet = destBuf.writeCString(this.szSfxName, szSfxCount1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            uint szSfxMemberUsedSize1 = (uint)((destBuf.getUsedSize() - szSfxLenPos1));
            iRet = destBuf.writeUInt32(szSfxMemberUsedSize1, szSfxCountPos1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // The cost is the last field, after both length-prefixed names.
            iRet = destBuf.writeUInt32(this.dwDiamondCost);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);;
            // usedSize is set even when unpacking fails, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))){
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)){
                return TdrError.ErrorType.TDR_ERR_SRCBUF_LOW_VERSION_VALUE_FOR_HIGHER_HOSTVERION;
            }
            iRet = srcBuf.readUInt32(ref this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            uint szPicLen1 = 0;
            iRet = srcBuf.readUInt32(ref szPicLen1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // The prefixed length is checked against the bytes left in the buffer, then against
            // the 128-byte array, and must be at least 1 because it has to include the terminator.
            if ((((int)(szPicLen1)) > srcBuf.getLeftSize())){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_FOR_UNPACK;
            }
            if ((((int)(szPicLen1)) > this.szPicName.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_MEMORY_FOR_UNPACK;
            }
            if ((1 > szPicLen1)){
                return TdrError.ErrorType.TDR_ERR_STRING_LOW_EFFECTIVE_LENGTH_VALUE;
            }
            // Only the first szPicLen1 bytes are overwritten; anything after them stays from the
            // array's earlier contents.
            iRet = srcBuf.readCString(ref this.szPicName, ((int)(szPicLen1)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // The last byte covered by the length must be the terminator.
            if ((0 != this.szPicName[(((int)(szPicLen1)) - 1)])){
                return TdrError.ErrorType.TDR_ERR_CSTR_STRING_NOT_ENDED;
            }
            // This also rejects an earlier zero. For example, with length 5 and bytes "ic\0n\0",
            // cstrlen gives 2, and 2 + 1 ≠ 5.
            if ((szPicLen1 
                        != (TdrTypeUtil.cstrlen(this.szPicName) + 1))){
                return TdrError.ErrorType.TDR_ERR_CSTR_STRING_NOT_ENDED;
            }
            // The second name goes through the same read and validation steps as the first.
            uint szSfxLen1 = 0;
            iRet = srcBuf.readUInt32(ref szSfxLen1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            if ((((int)(szSfxLen1)) > srcBuf.getLeftSize())){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_FOR_UNPACK;
            }
            if ((((int)(szSfxLen1)) > this.szSfxName.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_MEMORY_FOR_UNPACK;
            }
            if ((1 > szSfxLen1)){
                return TdrError.ErrorType.TDR_ERR_STRING_LOW_EFFECTIVE_LENGTH_VALUE;
            }
            iRet = srcBuf.readCString(ref this.szSfxName, ((int)(szSfxLen1)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            if ((0 != this.szSfxName[(((int)(szSfxLen1)) - 1)])){
                return TdrError.ErrorType.TDR_ERR_CSTR_STRING_NOT_ENDED;
            }
            if ((szSfxLen1 
                        != (TdrTypeUtil.cstrlen(this.szSfxName) + 1))){
                return TdrError.ErrorType.TDR_ERR_CSTR_STRING_NOT_ENDED;
            }
            // The cost is read only after both names have passed validation.
            iRet = srcBuf.readUInt32(ref this.dwDiamondCost);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);;
            // As in unpack, usedSize reflects the read position whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is turned off on the caller's buffer before any field is read, and
            // is not restored when load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))){
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)){
                return TdrError.ErrorType.TDR_ERR_SRCBUF_LOW_VERSION_VALUE_FOR_HIGHER_HOSTVERION;
            }
            iRet = srcBuf.readUInt32(ref this.dwId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            // Unlike unpack, there is no length prefix here. readCString is given the full
            // capacity of 128, and no terminator or length checks follow.
            int szPicMaxSum1 = 128;
            iRet = srcBuf.readCString(ref this.szPicName, szPicMaxSum1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            int szSfxMaxSum1 = 128;
            iRet = srcBuf.readCString(ref this.szSfxName, szSfxMaxSum1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwDiamondCost);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // buffer receives whatever text was produced, even if a later field failed to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with a bracketed label in declaration order. Integers are
            // formatted with {0:d}, and the byte arrays are passed to printString.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", new object[1] {
                        this.dwId});
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicName]", this.szPicName);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSfxName]", this.szSfxName);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondCost]", "{0:d}", new object[1] {
                        this.dwDiamondCost});
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)){
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size larger than the array before building the read
            // buffer.
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);;
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Reads nothing and leaves sizeInfo unchanged, so this overload always returns
            // TDR_ERR_USER.
            return TdrError.ErrorType.TDR_ERR_USER;
        }
    }
}
