/*
 * Holds one record of treasure-purchase settings and converts it between these fields and the TDR
 * binary layouts. pack writes every field in declaration order, and each of the four text fields
 * gets a four-byte length slot that is reserved first and filled in once the text is written.
 * unpack reads that same order back and checks every length prefix against the unread bytes, the
 * array's capacity and the terminating zero. load reads the same field order but takes each text
 * field as a fixed-width block with no prefix, after turning off endian handling on the reader.
 * visualize renders the fields as labelled text, and each byte-array overload wraps the caller's
 * array in a reader or writer and calls the buffer overload.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /// <summary>
    /// The four text fields are zero-terminated byte arrays, and DropID is a block of 80 integers
    /// that pack, unpack, load and visualize walk in full whatever iDropCount holds.
    /// </summary>
    public class BuyTreasureConfig: tsf4g_csharp_interface
    {
        public uint dwID;
        /// <summary>
        /// One byte on the wire; visualize prints it as two hex digits rather than in decimal.
        /// </summary>
        public byte bType;
        public ushort wGrade;
        public int iVipLevel;
        /// <summary>
        /// Title text as a zero-terminated byte string, sized to 128 by the constructor, so pack
        /// sends at most 127 text bytes plus the terminator.
        /// </summary>
        public byte[] szTitle;
        public short nIconType;
        /// <summary>
        /// Description text; the constructor sizes it to 128 bytes, so the same 127-byte text limit
        /// as szTitle applies.
        /// </summary>
        public byte[] szDesc;
        /// <summary>
        /// Tag text, sized to 32 bytes, so pack accepts at most 31 text bytes before the
        /// terminator.
        /// </summary>
        public byte[] szTag;
        /// <summary>
        /// Notify text, sized to 64 bytes, so pack accepts at most 63 text bytes before the
        /// terminator.
        /// </summary>
        public byte[] szNotify;
        public uint dwHandselCount;
        public ushort wGotMoneyType;
        public uint dwGotMoneyValue;
        public uint dwCostMoneyType;
        public uint dwCostMoneyValue;
        public uint dwFreeTreasureID;
        public uint dwFreeTimeInterval;
        public uint dwSpecialTreasureID;
        public uint dwSpecialTreasureCountInterval;
        public int iLimitCountPerDay;
        public byte bIsShowLeftCount;
        /// <summary>
        /// Packed, read and printed like any other integer; no code here uses it to bound the
        /// DropID loops.
        /// </summary>
        public int iDropCount;
        /// <summary>
        /// Always 80 entries on the wire: the loops index DropID[0] through DropID[79], so an array
        /// shorter than 80 would throw IndexOutOfRangeException part-way through pack or a read.
        /// </summary>
        public int[] DropID;

        /// <summary>
        /// Allocates the fixed-capacity arrays the serializers rely on: unpack rejects a length
        /// prefix larger than the array, and load reads text blocks whose widths equal these same
        /// sizes.
        /// </summary>
        public BuyTreasureConfig()
        {
            szTitle = new byte[128];
            szDesc = new byte[128];
            szTag = new byte[32];
            szNotify = new byte[64];
            DropID = new int[80];
        }

        /// <summary>
        /// Performs no initialization and always reports success; field defaults come from the
        /// constructor and from C# zero-initialization.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Version bounds for cutVer; with both at 1, every cutVer ends up as 1 after the clamp in
        /// pack, unpack and load, so each call uses the one full layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        
        /// <summary>
        /// Checks the caller's array, packs into a TdrWriteBuf limited to size bytes, and on
        /// success returns the writer's begin buffer and the bytes written through the ref
        /// parameters; usedSize is set only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before anything
            // is written.
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {            
                // usedSize counts every byte written: with all four strings empty it is 11 + 5 + 2
                // + 5 + 5 + 5 + 43 + 320 = 396, each empty string costing a four-byte length plus
                // one zero byte.
                buffer = destBuf.getBeginPtr();
                usedSize  = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes fields strictly in declaration order and returns the first error a write reports,
        /// with the writer already advanced past what was written; this order must match unpack and
        /// load byte for byte.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {            
            //声明错误变量
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version; any value above CURRVERSION is lowered to
            // it too.
            if ((0 == cutVer) || (CURRVERSION < cutVer))//取当前版本值
            {
                cutVer = CURRVERSION;
            }
            
            //对版本匹配进行检查
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            //打包dwID
            iRet = destBuf.writeUInt32(dwID);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包bType
            iRet = destBuf.writeUInt8(bType);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包wGrade
            iRet = destBuf.writeUInt16(wGrade);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包iVipLevel
            iRet = destBuf.writeInt32(iVipLevel);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Saves where szTitle's four-byte length goes and reserves it, so the text can be
            // written first and its real size patched into that slot afterwards.
            int iTempBufUsedSize22 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //记录STRING缓冲区起始位置
            int iTempBufStartPos22 = destBuf.getUsedSize();
            // cstrlen counts bytes before the first zero; a count of 128 or more is refused,
            // leaving room within the 128-byte capacity for the terminator appended next.
            int iCount22 = (int)TdrTypeUtil.cstrlen(szTitle);
            if (iCount22 >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
            }
            iRet = destBuf.writeCString(szTitle, iCount22);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);//写入字符中止符
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //计算字符串实际大小并写入字符串长度记录变量
            int iCStrSize22 = destBuf.getUsedSize() - iTempBufStartPos22;
            // The stored length covers text plus terminator: a title of "abc" gives 3 + 1 = 4,
            // written into the slot saved before the reserve rather than at the current position.
            iRet = destBuf.writeUInt32((uint)iCStrSize22, iTempBufUsedSize22);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        
            //打包nIconType
            iRet = destBuf.writeInt16(nIconType);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same reserve-then-patch scheme as szTitle, applied to szDesc.
            int iTempBufUsedSize36 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //记录STRING缓冲区起始位置
            int iTempBufStartPos36 = destBuf.getUsedSize();
            // szDesc shares szTitle's limit: 127 text bytes at most, since its capacity is 128.
            int iCount36 = (int)TdrTypeUtil.cstrlen(szDesc);
            if (iCount36 >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
            }
            iRet = destBuf.writeCString(szDesc, iCount36);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);//写入字符中止符
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //计算字符串实际大小并写入字符串长度记录变量
            int iCStrSize36 = destBuf.getUsedSize() - iTempBufStartPos36;
            iRet = destBuf.writeUInt32((uint)iCStrSize36, iTempBufUsedSize36);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reserves the length slot for szTag before its text is written.
            int iTempBufUsedSize50 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //记录STRING缓冲区起始位置
            int iTempBufStartPos50 = destBuf.getUsedSize();
            // szTag is capped at 31 text bytes because its capacity is 32.
            int iCount50 = (int)TdrTypeUtil.cstrlen(szTag);
            if (iCount50 >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
            }
            iRet = destBuf.writeCString(szTag, iCount50);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);//写入字符中止符
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //计算字符串实际大小并写入字符串长度记录变量
            int iCStrSize50 = destBuf.getUsedSize() - iTempBufStartPos50;
            iRet = destBuf.writeUInt32((uint)iCStrSize50, iTempBufUsedSize50);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reserves the length slot for szNotify before its text is written.
            int iTempBufUsedSize55 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //记录STRING缓冲区起始位置
            int iTempBufStartPos55 = destBuf.getUsedSize();
            // szNotify is capped at 63 text bytes because its capacity is 64.
            int iCount55 = (int)TdrTypeUtil.cstrlen(szNotify);
            if (iCount55 >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
            }
            iRet = destBuf.writeCString(szNotify, iCount55);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);//写入字符中止符
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //计算字符串实际大小并写入字符串长度记录变量
            int iCStrSize55 = destBuf.getUsedSize() - iTempBufStartPos55;
            iRet = destBuf.writeUInt32((uint)iCStrSize55, iTempBufUsedSize55);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        
            //打包dwHandselCount
            iRet = destBuf.writeUInt32(dwHandselCount);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包wGotMoneyType
            iRet = destBuf.writeUInt16(wGotMoneyType);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwGotMoneyValue
            iRet = destBuf.writeUInt32(dwGotMoneyValue);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwCostMoneyType
            iRet = destBuf.writeUInt32(dwCostMoneyType);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwCostMoneyValue
            iRet = destBuf.writeUInt32(dwCostMoneyValue);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwFreeTreasureID
            iRet = destBuf.writeUInt32(dwFreeTreasureID);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwFreeTimeInterval
            iRet = destBuf.writeUInt32(dwFreeTimeInterval);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwSpecialTreasureID
            iRet = destBuf.writeUInt32(dwSpecialTreasureID);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包dwSpecialTreasureCountInterval
            iRet = destBuf.writeUInt32(dwSpecialTreasureCountInterval);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包iLimitCountPerDay
            iRet = destBuf.writeInt32(iLimitCountPerDay);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包bIsShowLeftCount
            iRet = destBuf.writeUInt8(bIsShowLeftCount);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包iDropCount
            iRet = destBuf.writeInt32(iDropCount);//基本类型
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //打包DropID
            for (int i = 0; i < 80; ++i)
            {
           
                // Writes all 80 entries as four-byte integers, so this block is always 320 bytes
                // whatever iDropCount holds.
                iRet = destBuf.writeInt32(DropID[i]);//基本类型  
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            // Reaching here means every write succeeded, so iRet holds TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Same array checks as pack, reading through a TdrReadBuf of size bytes; unlike pack,
        /// usedSize is reported even after a failure and then shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();            
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack produces, in the same order, into this object's fields in place; a
        /// failure part-way leaves earlier fields overwritten and later ones holding their previous
        /// values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {            
            //声明错误变量
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))//取当前版本值
            {
                cutVer = CURRVERSION;
            } 

            //对版本匹配进行检查
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            //解包dwID
            iRet = srcBuf.readUInt32(ref dwID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包bType
            iRet = srcBuf.readUInt8(ref bType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包wGrade
            iRet = srcBuf.readUInt16(ref wGrade);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iVipLevel
            iRet = srcBuf.readInt32(ref iVipLevel);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Receives szTitle's length prefix, which by pack's rule includes the terminator.
            uint usStrBuf_25 = 0;

            iRet = srcBuf.readUInt32(ref usStrBuf_25);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        // Before any text is copied the prefix must fit in the unread bytes, must not exceed
	        // szTitle's 128-byte capacity, and must be at least 1 so a terminator can be present.
	        if ((int)usStrBuf_25 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        if ((int)usStrBuf_25 > szTitle.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        if (1 > usStrBuf_25)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            // Copies exactly the prefixed number of bytes into the start of szTitle; bytes past
            // that count keep whatever the array held before.
            iRet = srcBuf.readCString(ref szTitle, (int)usStrBuf_25);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last copied byte must be zero and must also be the first zero: a prefix of 4
            // with bytes 'a','b','c',0 passes, while 'a',0,'c',0 gives cstrlen + 1 = 2, not 4, and
            // is refused as a length conflict.
            if (0 != szTitle[(int)usStrBuf_25 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrLen_25 = (int)(TdrTypeUtil.cstrlen(szTitle) + 1);
            if (usStrBuf_25 != iStrLen_25)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            //解包nIconType
            iRet = srcBuf.readInt16(ref nIconType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Receives szDesc's length prefix, terminator included.
            uint usStrBuf_26 = 0;

            iRet = srcBuf.readUInt32(ref usStrBuf_26);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        // szDesc gets the same three checks as szTitle, with a capacity of 128.
	        if ((int)usStrBuf_26 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        if ((int)usStrBuf_26 > szDesc.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        if (1 > usStrBuf_26)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            iRet = srcBuf.readCString(ref szDesc, (int)usStrBuf_26);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The same terminator and first-zero rule as szTitle confirms that the prefix matches
            // the text.
            if (0 != szDesc[(int)usStrBuf_26 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrLen_26 = (int)(TdrTypeUtil.cstrlen(szDesc) + 1);
            if (usStrBuf_26 != iStrLen_26)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // Receives szTag's length prefix, terminator included.
            uint usStrBuf_27 = 0;

            iRet = srcBuf.readUInt32(ref usStrBuf_27);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        if ((int)usStrBuf_27 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        // szTag's capacity is 32, so a prefix above 32 is refused as too big.
	        if ((int)usStrBuf_27 > szTag.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        if (1 > usStrBuf_27)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            iRet = srcBuf.readCString(ref szTag, (int)usStrBuf_27);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte must be zero and cstrlen + 1 must equal the prefix, as for szTitle.
            if (0 != szTag[(int)usStrBuf_27 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrLen_27 = (int)(TdrTypeUtil.cstrlen(szTag) + 1);
            if (usStrBuf_27 != iStrLen_27)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // Receives szNotify's length prefix, terminator included.
            uint usStrBuf_28 = 0;

            iRet = srcBuf.readUInt32(ref usStrBuf_28);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        if ((int)usStrBuf_28 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        // szNotify's capacity is 64, so a prefix above 64 is refused as too big.
	        if ((int)usStrBuf_28 > szNotify.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        if (1 > usStrBuf_28)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            iRet = srcBuf.readCString(ref szNotify, (int)usStrBuf_28);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte must be zero and cstrlen + 1 must equal the prefix, as for szTitle.
            if (0 != szNotify[(int)usStrBuf_28 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrLen_28 = (int)(TdrTypeUtil.cstrlen(szNotify) + 1);
            if (usStrBuf_28 != iStrLen_28)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            //解包dwHandselCount
            iRet = srcBuf.readUInt32(ref dwHandselCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包wGotMoneyType
            iRet = srcBuf.readUInt16(ref wGotMoneyType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwGotMoneyValue
            iRet = srcBuf.readUInt32(ref dwGotMoneyValue);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwCostMoneyType
            iRet = srcBuf.readUInt32(ref dwCostMoneyType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwCostMoneyValue
            iRet = srcBuf.readUInt32(ref dwCostMoneyValue);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwFreeTreasureID
            iRet = srcBuf.readUInt32(ref dwFreeTreasureID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwFreeTimeInterval
            iRet = srcBuf.readUInt32(ref dwFreeTimeInterval);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwSpecialTreasureID
            iRet = srcBuf.readUInt32(ref dwSpecialTreasureID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwSpecialTreasureCountInterval
            iRet = srcBuf.readUInt32(ref dwSpecialTreasureCountInterval);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iLimitCountPerDay
            iRet = srcBuf.readInt32(ref iLimitCountPerDay);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包bIsShowLeftCount
            iRet = srcBuf.readUInt8(ref bIsShowLeftCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iDropCount
            iRet = srcBuf.readInt32(ref iDropCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包DropID

            for(int i = 0; i < 80; ++i)
            {                //解包基本类型

                // Fills all 80 DropID slots in place, four bytes each, matching pack's fixed
                // block.
                iRet = srcBuf.readInt32(ref DropID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            // Reaching here means every field and all 80 drop entries were read.
            return iRet;
        }

        /// <summary>
        /// Byte-array wrapper for load, with the same array checks and the same usedSize reporting
        /// as the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();            
            return iRet;
        }
        /// <summary>
        /// Reads a layout where each text field has no length prefix and occupies a fixed block of
        /// its full width; the other fields use the same order and widths as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off the reader's endian handling before any read; nothing in load turns it
            // back on, so a reader passed in keeps this setting after the call.
            srcBuf.disableEndian();            //声明错误变量
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))//取当前版本值
            {
                cutVer = CURRVERSION;
            } 

            //对版本匹配进行检查
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            //解包dwID
            iRet = srcBuf.readUInt32(ref dwID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包bType
            iRet = srcBuf.readUInt8(ref bType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包wGrade
            iRet = srcBuf.readUInt16(ref wGrade);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iVipLevel
            iRet = srcBuf.readInt32(ref iVipLevel);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The title block is 128 bytes wide, so with text widths of 128, 128, 32 and 64 the
            // whole record spans 11 + 128 + 2 + 128 + 32 + 64 + 43 + 320 = 728 bytes.
            int iStrLenSpec_30 = 128;

            iRet = srcBuf.readCString(ref szTitle, (int)iStrLenSpec_30);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //解包nIconType
            iRet = srcBuf.readInt16(ref nIconType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // szDesc is read as a fixed 128-byte block.
            int iStrLenSpec_31 = 128;

            iRet = srcBuf.readCString(ref szDesc, (int)iStrLenSpec_31);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // szTag is read as a fixed 32-byte block.
            int iStrLenSpec_32 = 32;

            iRet = srcBuf.readCString(ref szTag, (int)iStrLenSpec_32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // szNotify is read as a fixed 64-byte block.
            int iStrLenSpec_33 = 64;

            iRet = srcBuf.readCString(ref szNotify, (int)iStrLenSpec_33);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //解包dwHandselCount
            iRet = srcBuf.readUInt32(ref dwHandselCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包wGotMoneyType
            iRet = srcBuf.readUInt16(ref wGotMoneyType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwGotMoneyValue
            iRet = srcBuf.readUInt32(ref dwGotMoneyValue);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwCostMoneyType
            iRet = srcBuf.readUInt32(ref dwCostMoneyType);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwCostMoneyValue
            iRet = srcBuf.readUInt32(ref dwCostMoneyValue);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwFreeTreasureID
            iRet = srcBuf.readUInt32(ref dwFreeTreasureID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwFreeTimeInterval
            iRet = srcBuf.readUInt32(ref dwFreeTimeInterval);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwSpecialTreasureID
            iRet = srcBuf.readUInt32(ref dwSpecialTreasureID);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包dwSpecialTreasureCountInterval
            iRet = srcBuf.readUInt32(ref dwSpecialTreasureCountInterval);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iLimitCountPerDay
            iRet = srcBuf.readInt32(ref iLimitCountPerDay);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包bIsShowLeftCount
            iRet = srcBuf.readUInt8(ref bIsShowLeftCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包iDropCount
            iRet = srcBuf.readInt32(ref iDropCount);//基本类型处理
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //解包DropID

            for(int i = 0; i < 80; ++i)
            {                //解包基本类型

                // Reads all 80 DropID entries, as unpack does.
                iRet = srcBuf.readInt32(ref DropID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it through buffer even when an error
        /// stops rendering, in which case buffer holds only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            TdrVisualBuf destBuf = new TdrVisualBuf();
            iRet = this.visualize(ref destBuf, indent, separator);
           
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field under a bracketed name in declaration order, passing indent and
        /// separator to every call; numbers are decimal except bType, shown as two hex digits (10
        /// prints as 0x0a), and text fields go through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //可视化dwID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化bType
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化wGrade
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGrade]", "{0:d}", wGrade);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化iVipLevel
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVipLevel]", "{0:d}", iVipLevel);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The text arrays are passed whole; printString receives the full array and not a
            // separate length.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化nIconType
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nIconType]", "{0:d}", nIconType);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTag]", szTag);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNotify]", szNotify);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwHandselCount
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHandselCount]", "{0:d}", dwHandselCount);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化wGotMoneyType
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGotMoneyType]", "{0:d}", wGotMoneyType);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwGotMoneyValue
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGotMoneyValue]", "{0:d}", dwGotMoneyValue);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwCostMoneyType
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostMoneyType]", "{0:d}", dwCostMoneyType);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwCostMoneyValue
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostMoneyValue]", "{0:d}", dwCostMoneyValue);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwFreeTreasureID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreeTreasureID]", "{0:d}", dwFreeTreasureID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwFreeTimeInterval
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreeTimeInterval]", "{0:d}", dwFreeTimeInterval);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwSpecialTreasureID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSpecialTreasureID]", "{0:d}", dwSpecialTreasureID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化dwSpecialTreasureCountInterval
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSpecialTreasureCountInterval]", "{0:d}", dwSpecialTreasureCountInterval);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化iLimitCountPerDay
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitCountPerDay]", "{0:d}", iLimitCountPerDay);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化bIsShowLeftCount
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsShowLeftCount]", "{0:d}", bIsShowLeftCount);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            //可视化iDropCount
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropCount]", "{0:d}", iDropCount);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //可视化DropID
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropID]", 80);

            // The header for DropID is written first, so the values below appear on the same
            // entry.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Appends each of the 80 values after a leading space, e.g. " 5 0 0 …", and the
            // separator written after the loop ends the entry.
            for (int i = 0; i < 80; ++i)
            {
                
                iRet = destBuf.sprintf(" {0:d}", DropID[i]);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            
            iRet = destBuf.sprintf("{0}", separator);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			// Success here means every field and all 80 drop entries were printed.
			return iRet;
        }


        /// <summary>
        /// Wraps the array in a reader and calls the TdrReadBuf overload; there is no null test
        /// here, so a null buffer throws NullReferenceException at GetLength instead of returning
        /// an error code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so neither
        /// overload yields a size for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {		
        	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
