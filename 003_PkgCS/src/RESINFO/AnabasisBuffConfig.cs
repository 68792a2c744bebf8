/*
 * Serializes a fixed-layout record with the tsf4g TDR library. The record holds three
 * zero-terminated byte-array strings and up to five nested BuffConfig entries. pack and unpack
 * share one field order, with each string written as a 4-byte length followed by its bytes and
 * terminating zero. unpack checks every incoming length against the remaining input, the array
 * capacity and the zero terminator's position. load reads a different, fixed-width layout after
 * calling disableEndian: whole 64/64/128-byte string fields and all five list entries. The byte[]
 * overloads wrap a caller array in a TdrWriteBuf or TdrReadBuf and report bytes used, and
 * visualize renders each named field as text.
 */
namespace RESINFO {
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using tsf4g_tdr_csharp;

    public class AnabasisBuffConfig : tsf4g_csharp_interface 
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound cutVer in pack, unpack and load. Since both are 1, any
        /// cutVer (0, 1 or, say, 7) ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public uint dwId;
        public ushort wType;
        public byte[] szIcon; //64
        public byte[] szName; //64
        public uint dwBuffId;
        public uint dwBuffLevel;
        public byte[] szDescribe; //128
        public ushort wCostType;
        public uint dwCost;
        /// <summary>
        /// Number of leading astBuffList entries that pack, unpack and visualize process. Those
        /// methods reject values above 5 with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public ushort wBuffCount;
        public BuffConfig[] astBuffList; //5
        /// <summary>
        /// Allocates every array at its full capacity and fills all five list slots. Later calls to
        /// pack, unpack and load on any entry therefore find an object, and load depends on this
        /// because it always walks all five.
        /// </summary>
        public AnabasisBuffConfig() 
        {
            this.szIcon = new byte[64];
            this.szName = new byte[64];
            this.szDescribe = new byte[128];
            this.astBuffList = new BuffConfig[5];
            for (int i=0; i<5; i++)
                this.astBuffList[i] = new BuffConfig();
        }
        
        /// <summary>
        /// Sets up nothing and always reports success; all initialization happens in the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's array reference and usedSize are replaced only when packing
                // succeeds. On failure both keep their previous values.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes fields in the exact order unpack reads them, returning the first library error as
        /// soon as it occurs. Output written before that point stays in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            ret = destBuf.writeUInt32(this.dwId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = destBuf.writeUInt16(this.wType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // iOff1 marks a 4-byte slot reserved for the string length. The length is unknown
            // until the bytes are written, so it is filled in afterwards with the offset overload
            // of writeUInt32.
            int iOff1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            int iOff2 = destBuf.getUsedSize();
            // A length of 64 or more is refused so the terminator fits in the 64-byte field. For
            // "abc", cstrlen gives 3, four bytes (including the zero) are written, and 4 goes into
            // the reserved slot.
            int iLength1 = TdrTypeUtil.cstrlen(this.szIcon);
            if (iLength1 >= 64)
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            ret = destBuf.writeCString(this.szIcon, iLength1);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = destBuf.writeUInt8(0);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // The length is measured as the distance from iOff2, the first byte after the slot, to
            // the current end. It therefore counts the string bytes plus the zero written just
            // above.
            int iLength2 = destBuf.getUsedSize()-iOff2;
            ret = destBuf.writeUInt32((uint)iLength2, iOff1);//字符串长度要包含\0
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // Same reserve-write-backfill sequence as szIcon, with a 64-byte limit.
            int iOff3 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            int iOff4 = destBuf.getUsedSize();
            int iLength3 = TdrTypeUtil.cstrlen(this.szName);
            if (iLength3 >= 64)
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            ret = destBuf.writeCString(this.szName, iLength3);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = destBuf.writeUInt8(0);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            int iLength4 = destBuf.getUsedSize()-iOff4;
            ret = destBuf.writeUInt32((uint)iLength4, iOff3);//字符串长度要包含\0
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = destBuf.writeUInt32(this.dwBuffId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = destBuf.writeUInt32(this.dwBuffLevel);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // Same sequence again for szDescribe, whose larger array allows up to 127 characters
            // before the terminator.
            int iOff5 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            int iOff6 = destBuf.getUsedSize();
            int iLength5 = TdrTypeUtil.cstrlen(this.szDescribe);
            if (iLength5 >= 128)
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            ret = destBuf.writeCString(this.szDescribe, iLength5);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = destBuf.writeUInt8(0);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            int iLength6 = destBuf.getUsedSize()-iOff6;
            ret = destBuf.writeUInt32((uint)iLength6, iOff5);//字符串长度要包含\0
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = destBuf.writeUInt16(this.wCostType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = destBuf.writeUInt32(this.dwCost);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = destBuf.writeUInt16(this.wBuffCount);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // The count itself is already in destBuf before this check runs. Only entries 0 to
            // wBuffCount-1 are written, so unpack must read the same count to stay aligned.
            if (this.wBuffCount > 5)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i=0; i<this.wBuffCount; i++)
            {
                // Each entry receives the clamped cutVer, so nested entries are packed at the same
                // version as this record.
                ret = this.astBuffList[i].pack(ref destBuf, cutVer);
                if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as the byte[] pack overload.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is updated even when unpack fails, showing how far reading
            // got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads directly into this object's fields. A failure partway through leaves earlier
        /// fields overwritten and later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            ret = srcBuf.readUInt32(ref this.dwId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt16(ref this.wType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            uint iLength1 = 0;
            ret = srcBuf.readUInt32(ref iLength1);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            // Three checks run in order on the prefix: it must not exceed the unread input, must
            // fit the 64-byte array, and must be at least 1. Even an empty string carries its
            // terminator, so a valid prefix is never 0.
            if ((int)iLength1 > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)iLength1 > this.szIcon.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            else if (iLength1 < 1)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            ret = srcBuf.readCString(ref this.szIcon, (int)iLength1);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            // The last byte counted by the prefix must be the zero terminator.
            if (0 != this.szIcon[(int)iLength1-1]) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            // Rejects an embedded earlier zero. For prefix 4 with bytes "ab\0\0", cstrlen gives 2,
            // so 3 differs from 4 and the read fails. "abc\0" gives 3 + 1 = 4 and passes.
            int iLength2 = TdrTypeUtil.cstrlen(this.szIcon) + 1;
            if (iLength1 != iLength2)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            // szName goes through the same prefix, capacity, terminator and embedded-zero checks
            // against its 64-byte array.
            uint iLength3 = 0;
            ret = srcBuf.readUInt32(ref iLength3);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            if ((int)iLength3 > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)iLength3 > this.szName.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            else if (iLength3 < 1)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            ret = srcBuf.readCString(ref this.szName, (int)iLength3);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            if (0 != this.szName[(int)iLength3-1]) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            int iLength4 = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (iLength3 != iLength4)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            
            ret = srcBuf.readUInt32(ref this.dwBuffId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt32(ref this.dwBuffLevel);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // szDescribe is checked the same way against its 128-byte array.
            uint iLength5 = 0;
            ret = srcBuf.readUInt32(ref iLength5);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            if ((int)iLength5 > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)iLength5 > this.szDescribe.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            else if (iLength5 < 1)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            ret = srcBuf.readCString(ref this.szDescribe, (int)iLength5);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            if (0 != this.szDescribe[(int)iLength5-1]) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            int iLength6 = TdrTypeUtil.cstrlen(this.szDescribe) + 1;
            if (iLength5 != iLength6)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            
            ret = srcBuf.readUInt16(ref this.wCostType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt32(ref this.dwCost);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt16(ref this.wBuffCount);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // The count is read and stored in wBuffCount before being validated. Exactly that many
            // entries follow in the stream, matching what pack wrote.
            if (this.wBuffCount> 5)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i=0; i<this.wBuffCount; i++)
            {
                ret = this.astBuffList[i].unpack(ref srcBuf, cutVer);
                if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Wrapper around the fixed-width load. Like unpack, it sets usedSize whether or not
        /// loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a layout without length prefixes, so every string takes its full array width in
        /// the input.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            // disableEndian is called on the passed buffer before anything is read, and nothing
            // here switches it back.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            ret = srcBuf.readUInt32(ref this.dwId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt16(ref this.wType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // Exactly 64 bytes are read for szIcon whatever its content. There is no terminator or
            // length validation here, unlike in unpack.
            int iLength1 = 64;
            ret = srcBuf.readCString(ref this.szIcon, iLength1);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            int iLength2 = 64;
            ret = srcBuf.readCString(ref this.szName, iLength2);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            ret = srcBuf.readUInt32(ref this.dwBuffId);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt32(ref this.dwBuffLevel);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // szDescribe takes a full 128 bytes in this layout.
            int iLength3 = 128;
            ret = srcBuf.readCString(ref this.szDescribe, iLength3);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            ret = srcBuf.readUInt16(ref this.wCostType);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt32(ref this.dwCost);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            ret = srcBuf.readUInt16(ref this.wBuffCount);
            if (ret!= TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // All five entries are loaded regardless of wBuffCount, because each slot occupies a
            // fixed place in this layout. wBuffCount is stored but not checked here.
            for (int i=0; i<5; i++)
            {
                ret = this.astBuffList[i].load(ref srcBuf, cutVer);
                if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            
            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and assigns its text to buffer even when rendering
        /// returns an error. Partial output is therefore still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Numeric fields use the "{0:d}" format, while the byte-array strings go through
            // printString.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", this.wType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffId]", "{0:d}", this.dwBuffId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffLevel]", "{0:d}", this.dwBuffLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescribe]", this.szDescribe);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostType]", "{0:d}", this.wCostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCost]", "{0:d}", this.dwCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuffCount]", "{0:d}", this.wBuffCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                return ret;
            
            // Uses the same count rule as pack, so only entries below wBuffCount are printed.
            if (this.wBuffCount > 5)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i=0; i<this.wBuffCount; i++)
            {
                // Null slots are skipped silently, so the index printed before an entry may jump.
                if (null == this.astBuffList[i]) 
                    continue; 
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBuffList]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
                    return ret;
                // A negative indent is passed to entries unchanged; otherwise each nested entry is
                // indented one level deeper than this record.
                if (0 > indent)
                    ret = this.astBuffList[i].visualize(ref destBuf, indent, separator);
                else
                    ret = this.astBuffList[i].visualize(ref destBuf, indent+1, separator);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            
            return ret;
        }

        /// <summary>
        /// Checks the array's length against size, then delegates to the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo keeps
        /// the caller's value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



}
