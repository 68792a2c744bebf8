/*
 * Carries one value, dwDungeonId, and converts it between a field and TDR byte buffers. The
 * byte-array overloads of pack, unpack, load and getSizeInfo validate the caller's buffer, wrap it
 * in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads, which clamp the version and
 * move the single 32-bit field. No other state is kept, so the wire form is just that one value.
 */
using System;

#pragma warning disable 1591

namespace PkgCS
{
    public class CSGangDungeonDropApplyListReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so every accepted cutVer ends up as 1: 0 and anything above 1 are
        /// clamped to it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Sent and read as an unsigned 32-bit value, the only field in this message.
        /// </summary>
        public uint dwDungeonId;
    
        /// <summary>
        /// Has nothing to set up; dwDungeonId starts at 0.
        /// </summary>
        public CSGangDungeonDropApplyListReq()
        {
        }
    
        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Fails with TDR_ERR_USER_BUFFER_NOT_ENOUGH for a null or empty buffer or a size beyond
        /// its length; buffer and usedSize are written back only on success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
    
        /// <summary>
        /// Clamps cutVer to 1 as the other serializers do, then writes dwDungeonId; any write error
        /// is returned as is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	// The do/while(false) gives the single write a break path to the shared return, the
        	// same shape as the multi-field messages.
        	do
        	{
        		ret = destBuf.writeUInt32(this.dwDungeonId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            } while (false);
            
            return ret;
        }
    
        /// <summary>
        /// usedSize is taken from srcBuf whether or not decoding succeeded, unlike pack's wrapper.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
        /// <summary>
        /// Reads dwDungeonId back in place; the version check mirrors pack so both sides run at
        /// version 1.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	do
        	{
        		ret = srcBuf.readUInt32(ref this.dwDungeonId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Same checks and usedSize reporting as the unpack wrapper, but decodes through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Unlike unpack, calls disableEndian on srcBuf before reading, so load and unpack read
        /// through differently configured buffers.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // 判断是否小于最小版本
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
            }
        	do
        	{
        		ret = srcBuf.readUInt32(ref this.dwDungeonId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Returns the text gathered in a new TdrVisualBuf even if printing failed partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        //Visualize, dest:Output visual buffer, TdrVisualBuf, indent SHOULD never less than 0, last pargram is separator to split visual data, like ',' or ';' etc.
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
        	// Emits one "[dwDungeonId]" entry in decimal, so an id of 42 appears as 42.
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        	do
        	{
        		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[dwDungeonId]", @"{0:d}", dwDungeonId);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
            }while(false);
            
            return ret;
        }
    
        /// <summary>
        /// Once the buffer passes its checks, the result comes from the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
    
        /// <summary>
        /// Always returns TDR_ERR_USER_NOT_DEFINE_SIZEINFO without setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_NOT_DEFINE_SIZEINFO;
        }
    }
}
