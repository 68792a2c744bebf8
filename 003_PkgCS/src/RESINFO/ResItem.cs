/*
 * Serializes and deserializes one fixed-shape item record with the tsf4g TDR buffer classes, and
 * renders it as text. pack and unpack use a self-describing binary layout in which each of the
 * three byte strings carries a 4-byte length prefix and a zero terminator. load reads a different,
 * fixed-width layout in which each string takes its whole array size. Each byte[]-based entry
 * point only checks the arguments, wraps them in a TdrWriteBuf or TdrReadBuf, and calls the
 * overload that does the work. Every step returns the first non-TDR_NO_ERROR code at once, so a
 * failed call can leave the fields partly overwritten.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResItem : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version bounds are 1, so the clamping in pack, unpack and load turns every cutVer
		/// into 1: 0 becomes 1, anything above 1 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;


		public uint dwId;	/* 商品ID */
		/// <summary>
		/// The array's length is the string capacity. pack needs a zero byte within the first 63
		/// bytes (at most 63 counted bytes). unpack refuses a length prefix above 64, and load
		/// always reads all 64 bytes.
		/// </summary>
		public byte[] szName = new byte[64];	/* 商品名称 */
		public ushort wEffectType;	/* 效果类型 */
		public uint dwEffectValue;	/* 效果数据 */
		public byte bMoneyType;	/* 标准兑换货币ID */
		public uint dwMoneyNum;	/* 标准兑换货币数量 */
		public byte bConsumeType;	/* 可消耗类型 */
		public byte bInSell;	/* 是否可以出售 */
		/// <summary>
		/// Same rules as szName with a capacity of 32: pack allows at most 31 counted bytes, and
		/// load reads exactly 32.
		/// </summary>
		public byte[] szSpritePath = new byte[32];	/* 资源路径 */
		public ushort wDisplayType;	/* 标记类型 */
		/// <summary>
		/// Same rules as szName with a capacity of 128: pack allows at most 127 counted bytes, and
		/// load reads exactly 128.
		/// </summary>
		public byte[] szDisplayDesc = new byte[128];	/* 显示描述 */

		public ResItem () {
		}
		
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, then packs into the
        /// first size bytes. buffer and usedSize are written back only on success, so after a
        /// failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The array is taken back from the write buffer, so after this call the caller's
                // reference points to whatever array the buffer object holds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in declaration order. A reader must use the same order and the same
        /// widths, and unpack mirrors it step for step, so a change to either method has to be made
        /// in both.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means "current version". A newer request is lowered to the version
            // this class knows.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet= destBuf.writeUInt32(dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // Marks where the 4-byte length prefix goes, reserves the space, then notes the offset
            // where the string bytes begin. The real length is only known after writing, so it is
            // patched in later at pos_szName.
            int pos_szName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            int usedsize_szName = destBuf.getUsedSize();
        	// The string length is counted up to the first zero. A count of 64 would leave no room
        	// for the terminator, so a name that fills the array with no zero byte fails here with
        	// TDR_ERR_STR_LEN_TOO_BIG.
        	int iCurByteCount_szName = TdrTypeUtil.cstrlen(szName);
         	if (iCurByteCount_szName >= 64)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}
         	iRet = destBuf.writeCString(szName, iCurByteCount_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // The terminator is written on its own after the counted bytes and is included in the
            // prefix, which unpack depends on when it checks that the last byte read is zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // The prefix records the bytes written after the reserved slot. Example: the name
            // "Sword" gives 5 counted bytes plus the terminator, so 6 is stored at pos_szName, and
            // the record grows by 4 + 6 = 10 bytes for this field.
            int iCurUsedSize_szName = destBuf.getUsedSize() - usedsize_szName;
            iRet = destBuf.writeUInt32((uint) iCurUsedSize_szName, pos_szName);

            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt16(wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt32(dwEffectValue);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt8(bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt32(dwMoneyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt8(bConsumeType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt8(bInSell);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // Same reserve, write and back-patch sequence as szName, here with a 32-byte capacity.
            int pos_szSpritePath = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            int usedsize_szSpritePath = destBuf.getUsedSize();
        	int iCurByteCount_szSpritePath = TdrTypeUtil.cstrlen(szSpritePath);
         	if (iCurByteCount_szSpritePath >= 32)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}
         	iRet = destBuf.writeCString(szSpritePath, iCurByteCount_szSpritePath);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            int iCurUsedSize_szSpritePath = destBuf.getUsedSize() - usedsize_szSpritePath;
            iRet = destBuf.writeUInt32((uint) iCurUsedSize_szSpritePath, pos_szSpritePath);

            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= destBuf.writeUInt16(wDisplayType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // Same sequence again for the last string, with a 128-byte capacity. No field follows
            // it, so the record ends with this terminator.
            int pos_szDisplayDesc = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            int usedsize_szDisplayDesc = destBuf.getUsedSize();
        	int iCurByteCount_szDisplayDesc = TdrTypeUtil.cstrlen(szDisplayDesc);
         	if (iCurByteCount_szDisplayDesc >= 128)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}
         	iRet = destBuf.writeCString(szDisplayDesc, iCurByteCount_szDisplayDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            int iCurUsedSize_szDisplayDesc = destBuf.getUsedSize() - usedsize_szDisplayDesc;
            iRet = destBuf.writeUInt32((uint) iCurUsedSize_szDisplayDesc, pos_szDisplayDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}

            return iRet;
        }

        /// <summary>
        /// Checks the arguments the same way as pack, then reads from the first size bytes.
        /// usedSize is set even when unpack fails, so on an error it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the layout that pack writes, in the same order. Each string is checked before and
        /// after it is copied into its existing array.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet= srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            uint iCurBytes_szName = 0;
            // Reads the length prefix that pack patched in, covering the string bytes plus the
            // terminator.
            iRet = srcBuf.readUInt32(ref iCurBytes_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // The checks run in this order: the prefix must fit in the unread part of the buffer,
            // must not exceed the array capacity, and must be at least 1. A zero prefix cannot
            // hold even the terminator, and the byte check after the read indexes prefix − 1.
            if ((int)iCurBytes_szName > srcBuf.getLeftSize())
         	{
         		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
         	}

         	if ((int)iCurBytes_szName > szName.GetLength(0))
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}

         	if (1 > iCurBytes_szName)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
         	}
         	iRet = srcBuf.readCString(ref szName,(int) iCurBytes_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
         	// The last byte read must be zero, and the length counted from the start must be
         	// exactly one less than the prefix. Example: a prefix of 6 with bytes "Sword\0"
         	// passes, but "Sw\0rd\0" counts 2 + 1 = 3, not 6, and fails with
         	// TDR_ERR_STR_LEN_CONFLICT.
         	if (0 != szName[iCurBytes_szName-1])
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}
            // szName is read in place, so bytes beyond the prefix keep whatever they held before
            // this call. The counted length stops at the first zero, which lies within the copied
            // bytes.
            int iCurByteCount_szName = TdrTypeUtil.cstrlen(szName) + 1;
         	if (iCurBytes_szName != iCurByteCount_szName)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}
            iRet= srcBuf.readUInt16(ref wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= srcBuf.readUInt32(ref dwEffectValue);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= srcBuf.readUInt8(ref bMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= srcBuf.readUInt32(ref dwMoneyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= srcBuf.readUInt8(ref bConsumeType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            iRet= srcBuf.readUInt8(ref bInSell);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // Same prefix read and checks as szName, against the 32-byte szSpritePath array.
            uint iCurBytes_szSpritePath = 0;
            iRet = srcBuf.readUInt32(ref iCurBytes_szSpritePath);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            if ((int)iCurBytes_szSpritePath > srcBuf.getLeftSize())
         	{
         		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
         	}

         	if ((int)iCurBytes_szSpritePath > szSpritePath.GetLength(0))
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}

         	if (1 > iCurBytes_szSpritePath)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
         	}
         	iRet = srcBuf.readCString(ref szSpritePath,(int) iCurBytes_szSpritePath);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
         	if (0 != szSpritePath[iCurBytes_szSpritePath-1])
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}
            int iCurByteCount_szSpritePath = TdrTypeUtil.cstrlen(szSpritePath) + 1;
         	if (iCurBytes_szSpritePath != iCurByteCount_szSpritePath)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}
            iRet= srcBuf.readUInt16(ref wDisplayType);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            // Same prefix read and checks as szName, against the 128-byte szDisplayDesc array.
            uint iCurBytes_szDisplayDesc = 0;
            iRet = srcBuf.readUInt32(ref iCurBytes_szDisplayDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
            if ((int)iCurBytes_szDisplayDesc > srcBuf.getLeftSize())
         	{
         		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
         	}

         	if ((int)iCurBytes_szDisplayDesc > szDisplayDesc.GetLength(0))
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
         	}

         	if (1 > iCurBytes_szDisplayDesc)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
         	}
         	iRet = srcBuf.readCString(ref szDisplayDesc,(int) iCurBytes_szDisplayDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR!=iRet)
         	{
         		return iRet;
         	}
         	if (0 != szDisplayDesc[iCurBytes_szDisplayDesc-1])
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}
            int iCurByteCount_szDisplayDesc = TdrTypeUtil.cstrlen(szDisplayDesc) + 1;
         	if (iCurBytes_szDisplayDesc != iCurByteCount_szDisplayDesc)
         	{
         		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
         	}

            return iRet;
        }

        /// <summary>
        /// Same argument checks as unpack. usedSize is likewise written whatever load returns.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
            usedSize = srcBuf.getUsedSize();
			
            return iRet;
        }

        /// <summary>
        /// Reads the fixed-width layout: no length prefixes and no string validation. Each string
        /// is read at its full array size, whatever zero bytes it contains.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	// disableEndian is called on the caller's buffer before the first read and is not
        	// switched back on return.
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

         	iRet = srcBuf.readUInt32(ref dwId);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	// The widths used here equal the array sizes. If each string read consumes its full
         	// width, one record takes 4+64+2+4+1+4+1+1+32+2+128 = 243 bytes, which places the next
         	// record in the same buffer.
         	int iCurBytes_szName = 64;
         	iRet = srcBuf.readCString(ref szName,(int) iCurBytes_szName);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt16(ref wEffectType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt32(ref dwEffectValue);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt8(ref bMoneyType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt32(ref dwMoneyNum);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt8(ref bConsumeType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt8(ref bInSell);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	int iCurBytes_szSpritePath = 32;
         	iRet = srcBuf.readCString(ref szSpritePath,(int) iCurBytes_szSpritePath);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = srcBuf.readUInt16(ref wDisplayType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	int iCurBytes_szDisplayDesc = 128;
         	iRet = srcBuf.readCString(ref szDisplayDesc,(int) iCurBytes_szDisplayDesc);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it to buffer whatever the result, so
        /// a failed call still returns the text produced before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
			
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints every field in declaration order, one call each, with the given indent and
        /// separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szName]", szName);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEffectType]", "{0:d}", wEffectType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEffectValue]", "{0:d}", dwEffectValue);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	// Byte fields use the "0x{0:x2}" format, so a value of 10 appears as 0x0a. The wider
         	// integers use decimal "{0:d}".
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "0x{0:x2}", bMoneyType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoneyNum]", "{0:d}", dwMoneyNum);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bConsumeType]", "0x{0:x2}", bConsumeType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInSell]", "0x{0:x2}", bInSell);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szSpritePath]", szSpritePath);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDisplayType]", "{0:d}", wDisplayType);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
         	iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szDisplayDesc]", szDisplayDesc);
         	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         	{
         		return iRet;
         	}
            return iRet;
        }

        /// <summary>
        /// Checks that the array is non-empty and that size does not exceed it, then delegates to
        /// the overload below, so the result comes from that overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot learn a record's size this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
}
