/*
 * Serializes one gang member's profile (three zero-terminated byte strings followed by fixed-width
 * numbers and a three-element array) to and from binary buffers, and renders it as text. pack
 * writes each string behind a 4-byte length that it patches in after the bytes are written, and
 * unpack reads that length back and checks it against the remaining input, the target array and
 * the terminator before accepting the string. load reads the same fields but takes each string as
 * a fixed block with no length, after calling disableEndian. The byte-array overloads validate the
 * array and delegate to the buffer overloads, and all three keep the same field order.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class GangMemberContext : tsf4g_csharp_interface 
    {	
        /// <summary>
        /// Zero-terminated byte strings: pack accepts at most 63, 127 and 511 bytes before the
        /// terminator, unpack accepts a length prefix no larger than the array's current length,
        /// and load reads fixed blocks of 64, 128 and 512 bytes.
        /// </summary>
        public byte[]	szOpenId;
        public byte[]	szNickName;
        public byte[]	szPotrait;
        /// <summary>
        /// The scalar fields follow the three strings on the wire in declaration order, at widths
        /// of 4, 4, 4, 2 and 1 bytes.
        /// </summary>
        public int	iLastLogoutTime;
        public uint	dwFighting;
        public uint	dwProsper;
        public ushort	wLevel;
        public byte	bTitle;
        /// <summary>
        /// Exactly three entries are written, read and printed, so the array must hold at least
        /// three elements.
        /// </summary>
        public uint[]	RankExploit;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
            
        /// <summary>
        /// Allocates every array at full capacity; unpack bounds incoming string lengths by these
        /// array lengths, while pack and load use the literal sizes 64, 128 and 512.
        /// </summary>
        public GangMemberContext() 
        {
            szOpenId = new byte[64];
            szNickName = new byte[128];
            szPotrait = new byte[512];
            RankExploit = new uint[3];
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size past its end; buffer and usedSize are assigned
        /// only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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
            
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so 0 and 7 both
            // become 1.
            if (cutVer == 0 || GangMemberContext.CURRVERSION < cutVer)
            	cutVer = GangMemberContext.CURRVERSION;
            
            if (GangMemberContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each string is written as a 4-byte placeholder, the string bytes and a zero byte;
            // once the bytes are out, the placeholder is overwritten with their count, so the
            // length never has to be known ahead.
            int iBegin1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBaseSizePos1 = destBuf.getUsedSize();
            int iStrLen1 = TdrTypeUtil.cstrlen(szOpenId); 
            // A count of 64 or more is refused so that the string plus its terminator fits the
            // 64-byte field that load and the constructor use.
            if (iStrLen1 >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szOpenId, iStrLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // writeCString is given only iStrLen bytes, so the terminator is written separately
            // here; unpack requires it to be the last byte of the field.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The size counts bytes written since the placeholder, which is the string length plus
            // one: for "abc" it is 4, stored at iBegin1, and the whole field takes 8 bytes.
            int iSize1 = destBuf.getUsedSize() - iBaseSizePos1;
            iRet = destBuf.writeUInt32((uint)iSize1, iBegin1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int iBegin2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBaseSizePos2 = destBuf.getUsedSize();
            int iStrLen2 = TdrTypeUtil.cstrlen(szNickName); 
            if (iStrLen2 >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szNickName, iStrLen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iSize2 = destBuf.getUsedSize() - iBaseSizePos2;
            iRet = destBuf.writeUInt32((uint)iSize2, iBegin2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int iBegin3 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBaseSizePos3 = destBuf.getUsedSize();
            int iStrLen3 = TdrTypeUtil.cstrlen(szPotrait); 
            if (iStrLen3 >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szPotrait, iStrLen3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iSize3 = destBuf.getUsedSize() - iBaseSizePos3;
            iRet = destBuf.writeUInt32((uint)iSize3, iBegin3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The fixed-width fields follow the strings in this exact order; unpack and load read
            // them back in the same sequence, so any reordering here must be matched there.
            iRet = destBuf.writeInt32(iLastLogoutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(dwProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The three RankExploit values come last, each as a 4-byte unsigned integer.
            for (int i4 = (int)0; i4 < 3; i4++) 
            {
                iRet = destBuf.writeUInt32(RankExploit[i4]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpacking fails, showing how far the read buffer got
            // before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || GangMemberContext.CURRVERSION < cutVer)
            	cutVer = GangMemberContext.CURRVERSION;
            
            if (GangMemberContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Reads the 4-byte length that pack stored in front of the string, then checks it
            // against the bytes left, the array's capacity and a minimum of one before any string
            // bytes are read.
            uint iBaseSize1 = 0;
            iRet = srcBuf.readUInt32(ref iBaseSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Refuses a length claiming more bytes than remain in the input, so a truncated
            // message fails here and not partway through the string.
            if ((int)iBaseSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The length must fit the destination array: with the 64-byte szOpenId, a prefix of 65
            // is rejected.
            if ((int)iBaseSize1 > szOpenId.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A length of 0 is rejected because every valid field holds at least its terminator.
            if (1 > iBaseSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szOpenId, (int)iBaseSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte of the field must be the terminator that pack writes, so a field of 4
            // bytes must end in a zero at index 3.
            if ( 0 != szOpenId[iBaseSize1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The count cstrlen gives for the filled array, plus one, must equal the prefix; this
            // mirrors pack, which stored that same count plus one, so any other field contents are
            // rejected as a conflict.
            int iStrlen1 = TdrTypeUtil.cstrlen(szOpenId) + 1; 
            if (iBaseSize1 != iStrlen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            uint iBaseSize2 = 0;
            iRet = srcBuf.readUInt32(ref iBaseSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iBaseSize2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iBaseSize2 > szNickName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iBaseSize2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szNickName, (int)iBaseSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ( 0 != szNickName[iBaseSize2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrlen2 = TdrTypeUtil.cstrlen(szNickName) + 1; 
            if (iBaseSize2 != iStrlen2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            uint iBaseSize3 = 0;
            iRet = srcBuf.readUInt32(ref iBaseSize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iBaseSize3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iBaseSize3 > szPotrait.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iBaseSize3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szPotrait, (int)iBaseSize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ( 0 != szPotrait[iBaseSize3 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrlen3 = TdrTypeUtil.cstrlen(szPotrait) + 1; 
            if (iBaseSize3 != iStrlen3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The scalar fields are read in the same order and widths that pack writes them.
            iRet = srcBuf.readInt32(ref iLastLogoutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i4 = (int)0; i4 < 3; i4++) 
            {
                iRet = srcBuf.readUInt32(ref RankExploit[i4]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Unlike unpack, this expects fixed-size string blocks with no length prefixes, so it does
        /// not read the layout that pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // disableEndian is called on the read buffer before any field is read.
            srcBuf.disableEndian();
            
            if (cutVer == 0 || GangMemberContext.CURRVERSION < cutVer)
            	cutVer = GangMemberContext.CURRVERSION;
            
            if (GangMemberContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each string is read as a fixed block of its full capacity, with no length prefix and
            // no terminator or length checks; with the scalars, load asks for 64 + 128 + 512 + 4 +
            // 4 + 4 + 2 + 1 + 12 = 731 bytes in all.
            int iBaseSize1 = 64;
            iRet = srcBuf.readCString(ref szOpenId, iBaseSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBaseSize2 = 128;
            iRet = srcBuf.readCString(ref szNickName, iBaseSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBaseSize3 = 512;
            iRet = srcBuf.readCString(ref szPotrait, iBaseSize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLastLogoutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i4 = (int)0; i4 < 3; i4++) 
            {
                iRet = srcBuf.readUInt32(ref RankExploit[i4]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it to the caller even when printing
        /// stopped with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {		
            TdrVisualBuf tstrbuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref tstrbuf, indent, separator);
            
            buffer = tstrbuf.getVisualBuf();


            return iRet;
                        
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            // Each string is printed under its bracketed field name with printString, in the same
            // order as the binary layout.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Numeric fields are printed in decimal, except bTitle, which is shown as two hex
            // digits, so a title of 10 appears as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLogoutTime]", "{0:d}", iLastLogoutTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFighting]", "{0:d}", dwFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProsper]", "{0:d}", dwProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTitle]", "0x{0:x2}", bTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The header tells the printer there are three elements; each value is then printed
            // after a space, and a single separator closes the line.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[RankExploit]", 3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i4 = (int)0; i4 < 3; i4++) 
            {
                iRet = destBuf.sprintf(" {0:d}" , RankExploit[i4]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            iRet = destBuf.sprintf("{0}" , separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
        	  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the byte-array overload above only
        /// forwards that code once the buffer arguments pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}//namespace PkgCS
