/*
 * Holds a six-field reply: a result code, a type as an unsigned 32-bit value, a resulting value,
 * two 32-bit timing values and a 64-bit counter. pack writes them in declaration order, and unpack
 * and load read them back in that same order; each stops at the first failed read or write. The
 * byte[] overloads validate the array, wrap it in a TDR buffer and delegate to the buffer
 * overloads. visualize prints each field as a decimal line at the caller's indent, and getSizeInfo
 * never yields a size.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSTicketAddRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// All six fields start at 0, so a reply packed without being filled encodes result 0 with
        /// type 0.
        /// </summary>
        public CSTicketAddRes()
        {
            return ;
        }

        /// <summary>
        /// Only returns success; it does not clear a reply left over from an earlier unpack.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same three checks guard every byte[] entry point in this class: null array,
            // empty array, and size greater than the array length.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's array reference is replaced only after all six fields have been
                // written without error.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // For example, cutVer 3 is lowered to CURRVERSION (1) and cutVer 1 is kept, so the
            // check below compares 1 with BASEVERSION.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = destBuf.writeInt32(this.iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // dwType is written as an unsigned 32-bit value, while CSTicketAddReq sends its type
            // as a signed Int32; values 0..2 encode the same either way.
            iRet = destBuf.writeUInt32(this.dwType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iCycleTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // ullIncTime is the only 64-bit field and is written last, so from the starting
            // position the fixed layout is 4+4+4+4+4+8 = 28 bytes.
            iRet = destBuf.writeUInt64(this.ullIncTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failed read and then reflects only the fields consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Read calls must mirror pack exactly: reading dwType with readInt32, or swapping
            // iLeftTime and iCycleTime, would misread every later field.
            iRet = srcBuf.readUInt32(ref this.dwType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCycleTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // A failed read returns at once: fields read earlier keep their new values, and fields
            // after it keep the values they had before the call.
            iRet = srcBuf.readUInt64(ref this.ullIncTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load matches unpack except that endian handling is disabled on the buffer first,
            // before the cutVer check runs.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCycleTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref this.ullIncTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The string is filled from destBuf even when a field fails to print, so partial
            // output can reach the caller.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // dwType is formatted with {0:d} like the signed fields, so it appears as a plain
            // decimal number.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", this.dwType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftTime]", "{0:d}", this.iLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCycleTime]", "{0:d}", this.iCycleTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The 64-bit counter is printed last; reaching the final return means all six lines
            // were produced.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullIncTime]", "{0:d}", this.ullIncTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

             return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Gives TDR_ERR_HAVE_NOT_SET_SIZEINFO for any srcBuf and never assigns sizeInfo, so
            // callers cannot learn the message length this way.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iResult;   /* <desc="增加结果,0表示成功",range="" unit=""/> */
        public uint dwType;   /* <desc="注意iTicketType为0表示金币，为1表示荣耀值，为2表示体力", range="0,2" unit=""/> */
        public int iValue;   /* <desc="相应属性增加后的数值", range="-2147483648,2147483647" unit=""/> */
        public int iLeftTime;   /* <desc="剩余恢复时间", range="-2147483648,2147483647" unit=""/> */
        public int iCycleTime;   /* <desc="iTicketType为2(体力)时有效，恢复一个体力所需的秒数", range="-2147483648,2147483647" unit=""/> */
        public ulong ullIncTime;   /* <desc="用户此前登录上次，游戏自动增加的体力", range="0,18446744073709551615" unit=""/> */
    }
}
