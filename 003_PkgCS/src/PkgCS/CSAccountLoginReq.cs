/*
 * Serializes a login request to and from TDR binary formats: two nested records, a one-byte
 * reconnect flag and three zero-terminated byte-array strings. pack writes the nested records
 * first, then bReconnect, then each string as a four-byte length followed by its bytes and a
 * terminating zero. unpack reads back in the same order and checks each length against the bytes
 * left, the array's capacity and the terminator. load reads a different layout in which each
 * string fills its full fixed width with no length prefix. The overloads that take a raw array
 * only wrap it in a read or write buffer and call the stream overloads, and visualize renders
 * every field as indented text.
 */
namespace PkgCS
{
    public class CSAccountLoginReq : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Serialized first in every format; its own construct, pack, unpack, load and visualize
        /// are called with the same buffer and cutVer as this record.
        /// </summary>
        public LoginClientInfo stLoginClientInfo;
        public OpenAuth stOpenAuth;
        /// <summary>
        /// Moved as a single unsigned byte straight after stOpenAuth; construct resets it to 0.
        /// </summary>
        public byte bReconnect;
        /// <summary>
        /// Holds zero-terminated bytes. The 16-byte allocation in the constructor limits pack to 15
        /// text bytes plus the terminator, and it is also the largest length field unpack accepts.
        /// </summary>
        public byte[] szPassword;
        /// <summary>
        /// Same encoding as szPassword with a 64-byte capacity, so at most 63 text bytes can be
        /// packed.
        /// </summary>
        public byte[] szGuestId;
        public byte[] szPMCid;

        /// <summary>
        /// Allocates the nested records and the fixed-size string arrays so that every serializer
        /// can run on a fresh instance; the arrays start filled with zeros.
        /// </summary>
        public CSAccountLoginReq ()
        {
            stLoginClientInfo = new LoginClientInfo();
            stOpenAuth = new OpenAuth();
            szPassword = new byte[16];
            szGuestId = new byte[64];
            szPMCid = new byte[64];
        }

        /// <summary>
        /// Resets defaults by calling construct on each nested record and stopping at the first
        /// error, then clears bReconnect; the string arrays keep their current contents.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = stLoginClientInfo.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stOpenAuth.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            bReconnect = 0;
            return iRet;
        }

        /// <summary>
        /// Wraps the caller's array in a write buffer limited to size bytes. buffer and usedSize
        /// are updated only when packing succeeds, so on an error usedSize keeps the value the
        /// caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes fields in the fixed wire order and returns the first error, leaving any bytes
        /// already written in place.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION (80), selects the newest layout, so cutVer 0
            // and cutVer 200 both pack as version 80.
            if ((0 == cutVer)||(CSAccountLoginReq.CURRVERSION < cutVer))
            {
                cutVer = CSAccountLoginReq.CURRVERSION;
            }
            if (CSAccountLoginReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The adjusted cutVer is passed down, so the nested records are cut to the same
            // version.
            iRet = stLoginClientInfo.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stOpenAuth.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bReconnect);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the four-byte length goes, reserves that slot, and records where the
            // string starts so the length can be filled in once the string is written.
            int iLenPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4); 
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedPos1 = destBuf.getUsedSize();
            // The text length stops at the first zero byte. A length of 16 or more leaves no room
            // for the terminator in a 16-byte array, so it is rejected before any string byte is
            // written.
            int iCStrLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPassword);
            if (iCStrLen1 >= 16)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szPassword, iCStrLen1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is appended separately because writeCString is given only the text
            // length.
            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length written back into the reserved slot counts the text plus the terminator:
            // for "abc" iCurlen1 is 4, and the field takes 8 bytes in total.
            int iCurlen1 = destBuf.getUsedSize() - iUsedPos1;
            iRet = destBuf.writeUInt32((uint)iCurlen1,iLenPos1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // szGuestId repeats the reserve, write, terminate and back-fill steps, with a 64-byte
            // limit.
            int iLenPos2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4); 
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedPos2 = destBuf.getUsedSize();
            int iCStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGuestId);
            if (iCStrLen2 >= 64)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szGuestId, iCStrLen2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCurlen2 = destBuf.getUsedSize() - iUsedPos2;
            iRet = destBuf.writeUInt32((uint)iCurlen2,iLenPos2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // szPMCid repeats the same steps with a 64-byte limit and is the last field in the
            // packed layout.
            int iLenPos3 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4); 
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedPos3 = destBuf.getUsedSize();
            int iCStrLen3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPMCid);
            if (iCStrLen3 >= 64)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szPMCid, iCStrLen3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCurlen3 = destBuf.getUsedSize() - iUsedPos3;
            iRet = destBuf.writeUInt32((uint)iCurlen3,iLenPos3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, giving the number of bytes
        /// consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads fields in the order pack writes them and overwrites this instance's fields in
        /// place, so a failure partway through leaves the earlier fields already replaced.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamp as pack, so cutVer 0 reads version 80 here too.
            if ((0 == cutVer)||(CSAccountLoginReq.CURRVERSION < cutVer))
            {
                cutVer = CSAccountLoginReq.CURRVERSION;
            }
            if (CSAccountLoginReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stLoginClientInfo.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stOpenAuth.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bReconnect);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length prefix counts the terminator.
            uint uiCStrLen1 = 0;
            iRet = srcBuf.readUInt32(ref uiCStrLen1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The declared length is checked in this order: against the bytes left, then against
            // the 16-byte array capacity, then that it is at least 1 so a terminator can fit.
            if ((int)uiCStrLen1 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)uiCStrLen1 > szPassword.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > uiCStrLen1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szPassword, (int)uiCStrLen1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the terminator.
            if (0 != szPassword[uiCStrLen1-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects embedded zeros: a length of 4 with bytes a, b, 0, 0 gives cstrlen 2, so 3
            // does not equal 4 and the string is refused.
            int iRealCStrLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPassword) + 1;
            if (uiCStrLen1 != iRealCStrLen1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szGuestId is validated the same way against its 64-byte capacity.
            uint uiCStrLen2 = 0;
            iRet = srcBuf.readUInt32(ref uiCStrLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)uiCStrLen2 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)uiCStrLen2 > szGuestId.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > uiCStrLen2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szGuestId, (int)uiCStrLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szGuestId[uiCStrLen2-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealCStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGuestId) + 1;
            if (uiCStrLen2 != iRealCStrLen2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szPMCid is validated the same way. No check follows it, so any bytes after the last
            // string are left unread.
            uint uiCStrLen3 = 0;
            iRet = srcBuf.readUInt32(ref uiCStrLen3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)uiCStrLen3 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)uiCStrLen3 > szPMCid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > uiCStrLen3)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szPMCid, (int)uiCStrLen3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szPMCid[uiCStrLen3-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealCStrLen3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPMCid) + 1;
            if (uiCStrLen3 != iRealCStrLen3)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }

        /// <summary>
        /// As with unpack, usedSize is filled in whether or not load succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads the fixed-width layout: the nested records, one byte, then exactly 16, 64 and 64
        /// bytes for the strings, with no length prefixes and none of unpack's terminator or length
        /// checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off byte-order conversion on the read buffer before any field is read.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer)||(CSAccountLoginReq.CURRVERSION < cutVer))
            {
                cutVer = CSAccountLoginReq.CURRVERSION;
            }
            if (CSAccountLoginReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stLoginClientInfo.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stOpenAuth.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bReconnect);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedLen1 = 16;
            iRet = srcBuf.readCString(ref szPassword, iUsedLen1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedLen2 = 64;
            iRet = srcBuf.readCString(ref szGuestId, iUsedLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedLen3 = 64;
            iRet = srcBuf.readCString(ref szPMCid, iUsedLen3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        /// <summary>
        /// Builds the text in a fresh visual buffer and returns it even when an error stopped
        /// rendering partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints a header for the nested record, then renders that record's fields one level
            // deeper.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLoginClientInfo]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed through as it is rather than increased, so the nested
            // output uses the same negative indent.
            if (0 > indent)
            {
                iRet = stLoginClientInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stLoginClientInfo.visualize(ref destBuf, indent+1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpenAuth]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stOpenAuth.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stOpenAuth.visualize(ref destBuf, indent+1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Shown as two hex digits, so a value of 1 prints as 0x01.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReconnect]", "0x{0:x2}", bReconnect);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Each string is printed from its byte array through printString.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPassword]", szPassword);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuestId]", szGuestId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPMCid]", szPMCid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        /// <summary>
        /// Checks the array's length and size, then hands a read buffer to the stream overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        { 
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        /// <summary>
        /// No size information is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        { 
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// pack, unpack and load clamp cutVer against these two values before any field is touched.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 80;
    }
}
