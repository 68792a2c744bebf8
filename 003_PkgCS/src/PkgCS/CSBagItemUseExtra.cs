/*
 * Serialises three 32-bit integers, iParam1, iParam2 and iParam3, to and from TDR buffers, and can
 * print them as text. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and calls the buffer overload. That overload normalises cutVer and then handles the
 * fields strictly in the order iParam1, iParam2, iParam3. pack, unpack, load and visualize each
 * stop at the first field that fails and return that error. getSizeInfo does not compute a size
 * and always reports TDR_ERR_IS_VARIABLE_ARRAY.
 */
namespace PkgCS
{
    using System;
    using tsf4g_tdr_csharp;
    public class CSBagItemUseExtra : tsf4g_csharp_interface
    {
        public CSBagItemUseExtra()
        {
        }

        /// <summary>
        /// Leaves all three parameters as they are and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        /// <summary>
        /// 主机序转换到网络字节序
        /// </summary>
        /// <param name="buffer">数据缓冲区</param>
        /// <param name="size">缓冲区长度</param>
        /// <param name="usedSize">写入的数据长度</param>
        /// <param name="cutVer">版本控制</param>
        /// <returns>成功返回TDR_NO_ERROR, 失败返回错误号</returns>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and any size beyond its length; errors here use
            // TDR_ERR_USER_INVALID_PARAM.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
               
            //构建TdrBuf结构，方便后面统一操作
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,(int)size);
                
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
                
            // Only a successful pack updates buffer and usedSize, so after a failure usedSize
            // still holds the caller's earlier value.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both version constants are 1, so cutVer 0 or 7 is treated as 1 and the
            // TDR_ERR_VERSION_CUT_INV return below is not reached with the current values.
            if(0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUT_INV;
            }


            // The order of these writes defines the wire layout. unpack and load read in the same
            // order, so reordering the writes without them would swap values on the receiving
            // side.
            iRet = destBuf.writeInt32(iParam1);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            iRet = destBuf.writeInt32(iParam2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            // If this last write fails, iParam1 and iParam2 are already in destBuf; the wrapper
            // then reports failure and does not update usedSize.
            iRet = destBuf.writeInt32(iParam3);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            return iRet;
        }
        /// <summary>
        /// 网络字节序转换到主机字节序
        /// </summary>
        /// <param name="buffer">数据缓冲区</param>
        /// <param name="size">缓冲区长度</param>
        /// <param name="usedSize">写入的数据长度</param>
        /// <param name="cutVer">版本控制</param>
        /// <returns>成功返回TDR_NO_ERROR, 失败返回错误号</returns>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
            
            // The read buffer covers only the first size bytes of the array, so all three fields
            // must fit inside them.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

            // usedSize is set even when a field fails to read, showing how far the read got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUT_INV;
            }


            // Fields are overwritten one at a time, so a read that fails at iParam3 leaves iParam1
            // and iParam2 already replaced with values from the buffer.
            iRet = srcBuf.readInt32(ref iParam1);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              

            iRet = srcBuf.readInt32(ref iParam2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              

            iRet = srcBuf.readInt32(ref iParam3);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              
            return iRet;
        }

        /// <summary>
        /// 把数据从Raw数据中载入成内存表示
        /// </summary>
        /// <param name="buffer">数据缓冲区</param>
        /// <param name="size">缓冲区长度</param>
        /// <param name="usedSize">写入的数据长度</param>
        /// <param name="cutVer">版本控制</param>
        /// <returns>成功返回TDR_NO_ERROR, 失败返回错误号</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on srcBuf before the reads; this is the only difference from
            // unpack, which reads the same three fields in the same order.
            srcBuf.disableEndian();
                    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if(cutVer < BASEVERSION)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_CUT_INV;
            }

            iRet = srcBuf.readInt32(ref iParam1);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            iRet = srcBuf.readInt32(ref iParam2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            iRet = srcBuf.readInt32(ref iParam3);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// 把数据从内存转化成可视化的字符串表示
        /// </summary>
        /// <param name="buffer">写入的目标缓冲区</param>
        /// <param name="indent">缩进空格数</param>
        /// <param name="separator">指定匀素见的分隔符</param>
        /// <returns>成功返回TDR_NO_ERROR, 失败返回错误号</returns>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            // The text is collected in a fresh TdrVisualBuf and copied into buffer even when
            // visualize fails, so a partial printout can come back with an error.
            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed at the same indent with the {0:d} format, under labels such as
            // [iParam1]; there is no nesting.
            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "iParam1" + "]",
                "{0:d}", iParam1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        

            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "iParam2" + "]",
                "{0:d}", iParam2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        

            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "iParam3" + "]",
                "{0:d}", iParam3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                   
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The wrapper checks the array and builds a read buffer, but the overload it calls
            // uses neither.
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
                        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
            
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_IS_VARIABLE_ARRAY without reading srcBuf or setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_IS_VARIABLE_ARRAY;
        }

        /// <summary>
        /// These three public fields hold the only data; their declaration order matches the order
        /// used by pack, unpack, load and visualize.
        /// </summary>
        public Int32 iParam1 = new Int32();
        public Int32 iParam2 = new Int32();
        public Int32 iParam3 = new Int32();
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
