/*
 * Serializes a member record made of a nested PosData, a 16-bit value, a 128-byte zero-terminated
 * nickname, a 32-bit value and a 64-byte zero-terminated OpenId, in that field order. pack writes
 * each string with a 4-byte length prefix that counts the terminator, and unpack reads the same
 * layout back with size and terminator checks. load reads a fixed-width layout in which the
 * strings take their full 128 and 64 bytes with no prefix. The nested stCenter is handled by its
 * own pack, unpack, load, visualize and construct calls, and the serialization calls pass it this
 * class's CURRVERSION.
 */
namespace PkgCS
{
    public class MapMemberBaseData:tsf4g_csharp_interface 
    {
        /// <summary>
        /// stCenter comes first in pack, unpack and load, so its encoded size shifts the offsets of
        /// every later field.
        /// </summary>
        public PosData stCenter;
        public ushort wBaseData;
        /// <summary>
        /// szNickName and szOpenId are fixed 128- and 64-byte arrays. pack accepts at most 127 and
        /// 63 characters so the terminator always fits, and unpack accepts a length prefix up to
        /// the full array length.
        /// </summary>
        public byte[] szNickName;
        public uint dwGangUID;
        public byte[] szOpenId;

        /// <summary>
        /// The methods below read these arrays' lengths and contents directly and call into
        /// stCenter, so all three must be allocated here.
        /// </summary>
        public MapMemberBaseData ()
        {
            stCenter = new PosData();
            szNickName = new byte[128];
            szOpenId = new byte[64];
        }
        /// <summary>
        /// Resets stCenter through its own construct and zeroes the two numeric fields, but leaves
        /// the bytes of szNickName and szOpenId as they are. If stCenter.construct fails, the
        /// numeric fields are not reset.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = stCenter.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            wBaseData = 0;
            dwGangUID = 0;
            return iRet;
        }
        public static readonly uint BASEVERSION=1;
        public static readonly uint CURRVERSION=1;
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or a size beyond
            // it. buffer and usedSize change only when packing succeeds.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

            iRet = this.pack(ref destBuf,cutVer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // With both version constants at 1, every cutVer becomes 1, so the
            // TDR_ERR_CUTVER_TOO_SMALL branch is not reached. stCenter receives CURRVERSION
            // regardless of the caller's cutVer.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCenter.pack (ref destBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            // wBaseData follows directly after stCenter's bytes as a 2-byte value.
            iRet = destBuf.writeUInt16(wBaseData);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // Marks the nickname's 4-byte length prefix. reserve skips it, and writeUInt32 at
            // nSzSizePosition fills it once the string and its terminator are written.
            int nSzSizePosition = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int nByteSzNickName = destBuf.getUsedSize();
            int lenNickName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName);
            // cstrlen counts the bytes before the first zero, and 128 means the array holds no
            // zero and leaves no place for a terminator. The longest accepted nickname is
            // therefore 127 bytes. An error here returns after stCenter and wBaseData have already
            // been written into destBuf.
            if (128 <= lenNickName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
            }
            

            iRet = destBuf.writeCString(szNickName,lenNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int szSzNickName = destBuf.getUsedSize() - nByteSzNickName;


            // The prefix counts the terminator: the nickname "Bob" gives 3 + 1 = 4 here.
            iRet = destBuf.writeUInt32((uint)(szSzNickName),nSzSizePosition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }





            // dwGangUID sits between the two strings, so unpack and load must read it after the
            // nickname and before the OpenId.
            iRet = destBuf.writeUInt32(dwGangUID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            int nSzSizePosition2 = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int nByteSzOpenId = destBuf.getUsedSize();
            // Uses the same scheme as the nickname with a 64-byte limit, so at most 63 characters.
            // OpenId "x1" writes a prefix of 3, then 3 bytes. Together with "Bob", the bytes after
            // stCenter total 2 + 4 + 4 + 4 + 4 + 3 = 21.
            int lenOpenId = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId);
            if (64 <= lenOpenId)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
            }
            

            iRet = destBuf.writeCString(szOpenId,lenOpenId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int szSzOpenId = destBuf.getUsedSize() - nByteSzOpenId;


            iRet = destBuf.writeUInt32((uint)(szSzOpenId),nSzSizePosition2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }






            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = unpack(ref srcBuf,cutVer);
            // usedSize is updated even when unpack fails.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads in the same order as pack. A failure at any step returns at once, after the
            // earlier steps have already run against srcBuf and this object's fields.
            iRet = stCenter.unpack (ref srcBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            iRet = srcBuf.readUInt16(ref wBaseData);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            uint nCount;

                int count;
                uint c5 = 0;
                iRet = srcBuf.readUInt32(ref c5);
                nCount = c5;
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
                // The prefix must fit in the unread input, must not exceed the 128-byte array, and
                // must be at least 1 to leave room for the terminator. Each case returns its own
                // error code.
                if( (int)nCount >  srcBuf.getLeftSize()) 
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                else if( (int)nCount > szNickName.GetLength(0) )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                }

                if(1 > nCount)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                }
                iRet = srcBuf.readCString(ref szNickName, (int)nCount);
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
                // The last byte read must be zero and no earlier byte may be zero. A prefix of 4
                // with "Bob\0" passes because cstrlen 3 + 1 = 4, while "B\0b\0" gives 1 + 1 = 2
                // and fails with TDR_ERR_STR_LEN_CONFLICT.
                if( 0 !=  szNickName[(int)nCount-1] )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                count = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName) + 1;
                if( nCount != count )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }











            // dwGangUID is read only after the nickname has passed all its checks.
            iRet = srcBuf.readUInt32(ref dwGangUID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            uint nCount2;

                int count2;
                uint c6 = 0;
                iRet = srcBuf.readUInt32(ref c6);
                nCount2 = c6;
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
                // The OpenId gets the same checks as the nickname, bounded by the 64-byte array
                // instead.
                if( (int)nCount2 >  srcBuf.getLeftSize()) 
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                else if( (int)nCount2 > szOpenId.GetLength(0) )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                }

                if(1 > nCount2)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                }
                iRet = srcBuf.readCString(ref szOpenId, (int)nCount2);
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
                if( 0 !=  szOpenId[(int)nCount2-1] )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                count2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId) + 1;
                if( nCount2 != count2 )
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

        


            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// load reads the fixed-width layout: stCenter through its own load, then wBaseData,
        /// exactly 128 nickname bytes, dwGangUID and exactly 64 OpenId bytes. It uses no length
        /// prefixes and none of unpack's terminator checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
        {
            // disableEndian is called on the shared read buffer before anything is read, including
            // the nested stCenter.load.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCenter.load (ref srcBuf, CURRVERSION);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            iRet = srcBuf.readUInt16(ref wBaseData);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            // Reads the full 128-byte width wherever the zero falls, so this layout always spends
            // 128 bytes on the nickname.
            int szSize4szNickName;
            szSize4szNickName = 128;
            iRet = srcBuf.readCString(ref szNickName,szSize4szNickName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }








            iRet = srcBuf.readUInt32(ref dwGangUID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            int szSize4szOpenId;
            // The OpenId likewise always takes 64 bytes here, making the part after stCenter 2 +
            // 128 + 4 + 64 = 198 bytes.
            szSize4szOpenId = 64;
            iRet = srcBuf.readCString(ref szOpenId,szSize4szOpenId);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }







            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // stCenter is printed as a header line, then its own fields one level deeper. A
            // negative indent is passed through unchanged rather than incremented.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCenter]" ,true);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            if( 0 > indent)
            { 
                iRet = stCenter.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCenter.visualize(ref destBuf, indent + 1, separator);
            }
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }



            // Numeric fields use the {0:d} format, which prints them as decimal values.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBaseData]" , "{0:d}", wBaseData);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }


                iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }




            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangUID]" , "{0:d}", dwGangUID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }


                iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }






            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( byte[] buffer, int size, ref uint sizeInfo)
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {





            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so no size is reported
            // for this struct.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
