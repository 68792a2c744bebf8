/*
 * Carries one unsigned 32-bit value, dwID, and converts it to and from TDR buffers. pack, unpack
 * and load each normalize the cut version and then move exactly that one 4-byte field; visualize
 * prints it as a labelled decimal. The byte[] overloads check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf and call the buffer overloads. Failures come back as error codes, several of them
 * written as raw numbers cast to TdrError.ErrorType.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // /CSFriendInviteAwardReq {
    //    u32	dwID;	/* required  */
    //};
    
    public class CSFriendInviteAwardReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// The only field on the wire; it is sent, received and loaded as 4 bytes.
        /// </summary>
        public uint dwID;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CSFriendInviteAwardReq()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, returns the raw code -19 and
            // leaves buffer and usedSize unchanged.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both versions at
            // 1, the raw code -9 below is not reached.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            // The do/while(false) serves as a block that break can leave, so a write error skips
            // straight to the return with that error code.
            do
            {

                iRet = destBuf.writeUInt32(this.dwID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


            } while(false);

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported from the reader even when unpacking failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            do
            {

                // Reads straight into the field, so on success dwID holds the 4 bytes read.
                iRet = srcBuf.readUInt32(ref this.dwID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


            } while(false);

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader before reading the same single
            // field.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            do
            {
                
                iRet = srcBuf.readUInt32( ref this.dwID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                

            } while(false);

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // dwID is printed as a decimal under the label [dwID].
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", 	((uint)this.dwID));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
            } while (false);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size past its end, returns the raw code -19 before any reader
            // is built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns the raw code -25 without setting sizeInfo.
            return (TdrError.ErrorType)(-25);
        }
        
    }
    
}
