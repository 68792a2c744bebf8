/*
 * Holds another player's details: a name, an openid, three one-byte levels, an icon URL, a nested
 * CombatLogData and two 32-bit values, and converts them to and from TDR byte formats. pack writes
 * these in a fixed order and gives each of the three strings a 4-byte length prefix and a closing
 * zero. unpack reads the same order back and checks every string, while load reads a fixed-width
 * layout with no prefixes. The byte-array overloads only wrap the array and defer to the buffer
 * overloads, so field order has to match across all three.
 */
using System.Xml.XPath;
using System;

using tsf4g_tdr_csharp;


// Additional Info:
// VERSION : 1

namespace PkgCS{
    public class OtherPlayerDetailInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Sizes the string arrays at 128, 64 and 256 bytes. unpack checks against these array
        /// lengths, while pack and load use the same numbers as literals, so a change here has to
        /// be repeated there. The nested CombatLogData is created here, and pack, unpack, load and
        /// visualize call it without checking for null.
        /// </summary>
        public OtherPlayerDetailInfo()
        {
            szName = new byte[128];
            szOpenid = new byte[64];
            szIconUrl = new byte[256];
            stCombatLogData = new CombatLogData();
        }
        /// <summary>
        /// These two constants bound cutVer; with both at 1, every cutVer, including 0 and values
        /// above 1, is normalized to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        // member
        public byte[] szName;                                         // 备注名字                         

        // member
        public byte[] szOpenid;                                       // 对方openid                       

        // member
        public byte bLevel;                                           // 等级                           

        // member
        public byte bCityLevel;                                       // 城堡等级                          

        // member
        public byte bVipLevel;                                        // VIP等级                         

        // member
        public byte[] szIconUrl;                                      // 头像URL                        

        // member
        public CombatLogData stCombatLogData;                         // 战斗力统计                        

        // member
        public uint dwProsper;                                        // 繁荣度                          

        // member
        public uint dwGangID;                                         // 家族ID                         



        /// <summary>
        /// Nothing needs setting up beyond the constructor, so this always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size past its end, before writing; the returned
        /// buffer and usedSize are only updated when the whole structure packed without error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 
                    || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // The normalized cutVer is also passed to stCombatLogData.pack, so the nested
            // structure sees the same version as this one.
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }

            // Records the start of szName's 4-byte length slot and reserves it, then records where
            // the string bytes begin, so the slot can be filled in after the string and its zero
            // are written.
            int iBegin = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBeginUsedSize = destBuf.getUsedSize();                  // mfieldpos
            int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);              // mfield[CStringM]
            // The name plus its zero must fit in 128 bytes, so at most 127 bytes pass this check.
            if (!(iLen < 128))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }

            iRet = destBuf.writeCString(szName,iLen);            // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // writeCString copied only iLen bytes, so the terminator is added here and is counted
            // in the prefix.
            iRet = destBuf.writeUInt8((byte)0);                                      // macro tailling
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 

            // For a name "Bob", 3 bytes plus the zero follow the slot, so 4 is written back at
            // iBegin and the name takes 8 bytes.
            int iPackLen = destBuf.getUsedSize() - iBeginUsedSize;        // mfield size
            iRet = destBuf.writeUInt32((UInt32)iPackLen,iBegin);                  // mfield withsize
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The openid follows right after the name and reuses iBegin and iBeginUsedSize with
            // the same slot, string and zero layout, limited to 63 bytes.
            iBegin = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iBeginUsedSize = destBuf.getUsedSize();                  // mfieldpos
            iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);              // mfield[CStringM]
            if (!(iLen < 64))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }

            iRet = destBuf.writeCString(szOpenid,iLen);            // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);                                      // macro tailling
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 

            iPackLen = destBuf.getUsedSize() - iBeginUsedSize;        // mfield size
            iRet = destBuf.writeUInt32((UInt32)iPackLen,iBegin);                  // mfield withsize
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The three levels follow the openid as single bytes with no prefix, in the order
            // level, city level, VIP level.
            iRet = destBuf.writeUInt8(bLevel);                                      // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCityLevel);                                      // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bVipLevel);                                      // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The icon URL gets the same prefixed layout with a 255-byte limit; an empty URL still
            // takes 5 bytes, as cstrlen is 0 and the prefix holds 1 for the lone zero.
            iBegin = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iBeginUsedSize = destBuf.getUsedSize();                  // mfieldpos
            iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconUrl);              // mfield[CStringM]
            if (!(iLen < 256))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }

            iRet = destBuf.writeCString(szIconUrl,iLen);            // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);                                      // macro tailling
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 

            iPackLen = destBuf.getUsedSize() - iBeginUsedSize;        // mfield size
            iRet = destBuf.writeUInt32((UInt32)iPackLen,iBegin);                  // mfield withsize
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The nested structure writes itself at the current position; if it fails, the pack
            // stops and the two 32-bit fields after it are not written.
            iRet = stCombatLogData.pack(ref destBuf, cutVer);             // mstruct[CombatLogData]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With name "Bob", openid "abc" and an empty icon URL, 8+8+3+5 = 24 bytes come before
            // the nested structure, and these two values add 8 bytes after it.
            iRet = destBuf.writeUInt32(dwProsper);                                      // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwGangID);                                      // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set even when the read fails, so on an error it marks how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            // The name's prefix counts its bytes including the zero; it must fit in the remaining
            // input, fit in szName's array length and be at least 1 before any bytes are copied.
            UInt32 iOutWsrNum = 0;
            iRet = srcBuf.readUInt32(ref iOutWsrNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iOutWsrNum > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }
            if ((int)iOutWsrNum > szName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }
            if (1 > iOutWsrNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_ZERO_TERMINATED_STRING;
            }
            iRet = srcBuf.readCString(ref szName, (int)iOutWsrNum);         // mfield [CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checks that the last byte is zero and that no zero comes earlier: with a prefix of
            // 4, "Bob\0" passes because cstrlen is 3, but "B\0b\0" fails because 1+1 is not 4.
            if (0 != szName[iOutWsrNum-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            if (iOutWsrNum != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName)+1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            // The openid goes through the same checks, with its limit taken from szOpenid's array
            // length.
            iOutWsrNum = 0;
            iRet = srcBuf.readUInt32(ref iOutWsrNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iOutWsrNum > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }
            if ((int)iOutWsrNum > szOpenid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }
            if (1 > iOutWsrNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_ZERO_TERMINATED_STRING;
            }
            iRet = srcBuf.readCString(ref szOpenid, (int)iOutWsrNum);         // mfield [CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szOpenid[iOutWsrNum-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            if (iOutWsrNum != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid)+1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }

            // The levels are read back as plain bytes in the order pack wrote them.
            iRet = srcBuf.readUInt8(ref bLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCityLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bVipLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The icon URL goes through the same checks, with its limit taken from szIconUrl's
            // array length.
            iOutWsrNum = 0;
            iRet = srcBuf.readUInt32(ref iOutWsrNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iOutWsrNum > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }
            if ((int)iOutWsrNum > szIconUrl.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }
            if (1 > iOutWsrNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_ZERO_TERMINATED_STRING;
            }
            iRet = srcBuf.readCString(ref szIconUrl, (int)iOutWsrNum);         // mfield [CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szIconUrl[iOutWsrNum-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            if (iOutWsrNum != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconUrl)+1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            // The nested structure reads from the current position, and the two 32-bit fields are
            // read right after whatever it consumed.
            iRet = stCombatLogData.unpack(ref srcBuf, cutVer);           // mstruct[CombatLogData]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // These last two reads fail if the input ends early, so a truncated message is
            // reported here rather than partly ignored.
            iRet = srcBuf.readUInt32(ref dwProsper);                       // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGangID);                       // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not load succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads the fixed-width layout: 128 bytes of name, 64 of openid, three level bytes, 256 of
        /// icon URL, then the nested structure's own load and two 32-bit values. None of the
        /// strings have a prefix, and unlike unpack, no terminator checks are made here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            // disableEndian is set on the shared buffer before any field is read, so it is already
            // in effect when the nested load runs on the same buffer.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }

            int loadNum = 128;
            iRet = srcBuf.readCString(ref szName,loadNum);                       // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            loadNum = 64;
            iRet = srcBuf.readCString(ref szOpenid,loadNum);                       // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCityLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bVipLevel);                       // mfield[UINT8]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            loadNum = 256;
            iRet = srcBuf.readCString(ref szIconUrl,loadNum);                       // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stCombatLogData.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwProsper);                       // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGangID);                       // mfield[UINT32]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Prints every field into a fresh visual buffer and returns its text, even when printing
        /// stopped on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szName]",szName);                // visual string
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szOpenid]",szOpenid);                // visual string
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Byte fields are printed as two hex digits, so a level of 10 appears as 0x0a.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bLevel]","0x{0:x2}",bLevel);           // visual uint
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bCityLevel]","0x{0:x2}",bCityLevel);           // visual uint
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bVipLevel]","0x{0:x2}",bVipLevel);           // visual uint
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szIconUrl]",szIconUrl);                // visual string
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Prints a header line for the nested structure, then lets it print its own fields one
            // indent deeper. A negative indent is passed on unchanged instead of being
            // incremented.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCombatLogData]",true);          // visual struct
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stCombatLogData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCombatLogData.visualize(ref destBuf, indent + 1, separator); 
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The 32-bit fields are printed in decimal, unlike the hex-printed byte fields above.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[dwProsper]","{0:d}",dwProsper);           // visual uint
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[dwGangID]","{0:d}",dwGangID);           // visual uint
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
        {
            if (buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// No size info is kept for this type, so this always returns TDR_ERR_NO_USED_SIZEINFO and
        /// never sets sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_USED_SIZEINFO;
        }
    }
}
