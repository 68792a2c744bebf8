/*
 * Wraps one ChatData value and routes every conversion through it, adding no bytes of its own. The
 * byte-array overloads validate the caller's array, build a TdrWriteBuf or TdrReadBuf, and call
 * the buffer overloads. Those overloads clamp cutVer and then call the matching pack, unpack or
 * load on ChatData with the clamped version. The resulting wire layout is therefore exactly what
 * ChatData writes. visualize prints a [stChatData] label and has ChatData print its own fields one
 * indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSSendChatMsgReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The constructor creates this object, so pack, unpack, load and visualize can call into
        /// it straight away. Setting it to null would make those calls throw
        /// NullReferenceException.
        /// </summary>
        public ChatData stChatData;

        public CSSendChatMsgReq()
        {
            stChatData = new ChatData();
        }

        public TdrError.ErrorType construct()
        {
            // construct neither resets nor replaces stChatData, so a clean value comes only from
            // the constructor or from assigning a new ChatData.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /**
        @brief 网络传输数据，字节序转化
        @return   success:0
                  error:<0
        @param[in,out] destBuf 输出转换后数据的缓冲区，用(buffer, size)表示
        @param[in] cutVer 0 必须用本地TDR的版本号 >0使用该版本对数据进行转换
        */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            // A null or empty array, or a size beyond the array's length, is refused before
            // ChatData is asked to write anything.
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // Only a successful pack updates buffer and usedSize. In that case usedSize counts
            // every byte ChatData wrote, and on failure the caller's variables are left alone.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the local version, and any value above CURRVERSION is lowered to
            // it. With both versions at 1, inputs 0, 1 and 5 all become 1.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The clamped cutVer, not the caller's original value, is passed on, which keeps
            // ChatData on the same version as this wrapper. Its error code comes back unchanged.
            iRet = stChatData.pack(ref destBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        /**
        @brief 网络传输数据，字节序转化
        @return   success:0
                  error:<0
        @param[in,out] srcBuf 输入数据，用(buffer, size)表示
        @param[in] cutVer 0 必须用本地TDR的版本号 >0使用该版本对数据进行转换
        */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failed read and then shows how far the reader advanced,
            // so check the status first.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Whatever ChatData.unpack fills in replaces the contents of the existing stChatData
            // object, and no new object is created here.
            iRet = stChatData.unpack(ref srcBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            // Byte-order conversion is switched off before ChatData.load runs, so the nested load
            // reads with it already off. The caller's reader, passed by ref, keeps that setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // A failure inside ChatData.load is returned as is, and stChatData may then hold
            // partly loaded values.
            iRet = stChatData.load(ref srcBuf, cutVer);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The built text is returned even if printing stopped with an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Writes the [stChatData] label first, and ChatData's own fields follow it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatData]", true);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // A negative indent is passed on unchanged, while zero or more is raised by one so the
            // nested fields sit under the label. For example, indent 2 gives 3 and indent -1 stays
            // -1.
            if (0 > indent)
            {
                iRet = stChatData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stChatData.visualize(ref destBuf, indent + 1, separator);
            }
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // Uses the same length and size test as the other wrappers before building the reader.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
            
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // Always reports the not-set error and leaves sizeInfo untouched, so no size can be
            // read from a ChatData message through this class.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    } /* CSSendChatMsgReq */

}
