/*
 * Carries a count and a fixed array of 100 BagItem entries, and moves them between memory and a
 * TDR byte buffer. Each byte-array entry point (pack, unpack, load, getSizeInfo) checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf and hands it to the matching overload. That overload
 * normalises cutVer, handles iCnt and then passes the same buffer to each BagItem in index order.
 * pack and unpack touch only the first iCnt entries and require 0 <= iCnt <= 100, while load reads
 * all 100 slots whatever the count. visualize prints iCnt and then each of the first iCnt items as
 * indented text.
 */
namespace PkgCS
{
    using System;
    using tsf4g_tdr_csharp;

    public class CSBagItemChgNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 100 slots up front so that pack, unpack and load can call into any index
        /// without a null check; visualize is the only method that skips null slots.
        /// </summary>
        public CSBagItemChgNtf()
        {
            for(int i = 0;i < 100;i++)
            {
                    astItems[i] = new BagItem();
            }
            
        }

        /// <summary>
        /// Returns success without touching iCnt or the items, so it does not reset an instance
        /// that has already been filled.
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
            // A size larger than the array is rejected, but a smaller size is accepted and limits
            // how much of the array the write buffer may use.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
               
            //构建TdrBuf结构，方便后面统一操作
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,(int)size);
                
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
                
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success; after a failure the caller's
                // usedSize keeps its old value, even though some bytes may already have been
                // written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With BASEVERSION and CURRVERSION both 1, cutVer 0 or 5 becomes 1, so every call ends
            // up at version 1 and the check below does not fire.
            if(0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUT_INV;
            }


            // The count goes into the buffer before it is range checked, so an iCnt of 101 writes
            // the count and then fails with TDR_ERR_REFER_NUMBER_TOO_LARGE.
            iRet = destBuf.writeInt32(iCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            if(0 >(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_SMALL;
            }

            if(100 <(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_LARGE;
            }

            // Only entries 0 to iCnt-1 are written, each continuing in the same destBuf; with iCnt
            // 3, astItems[3] onward are left out of the output. The first failing item stops the
            // loop and its error is returned.
            for(int i = 0;i < iCnt;i++)
            {
                iRet = astItems[i].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

            // usedSize is set even when unpacking fails, reporting how far the read buffer
            // advanced before the error.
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


            // iCnt is overwritten straight from the buffer, so when a range check below fails the
            // instance is left holding the out-of-range count.
            iRet = srcBuf.readInt32(ref iCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              
            if(0 >(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_SMALL;
            }

            if(100 <(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_LARGE;
            }

            // Entries at and beyond iCnt keep whatever they held before, so an instance reused
            // after a larger message still has the old items in its upper slots.
            for(int i = 0;i < iCnt;i++)
            {
                iRet = astItems[i].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // disableEndian is called on srcBuf before any read, so the count and all 100 items
            // are read with that setting; pack and unpack never call it.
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

            // Unlike unpack, load does not range check iCnt after reading it.
            iRet = srcBuf.readInt32(ref iCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // All 100 slots are loaded regardless of iCnt: with iCnt 2 the other 98 items are
            // still read, and load returns an item's error if the source holds fewer than 100
            // items after the count.
            for(int i = 0;i < 100;i++)
            {
                iRet = astItems[i].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            // buffer receives the collected text even when visualize fails part way, so a partial
            // printout can come back with an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The count is printed before its range check, so an out-of-range iCnt still appears
            // in the output ahead of the error.
            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "iCnt" + "]",
                "{0:d}", iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
                    
            if(0 >(Int32)  iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_SMALL;
            }

            if(100 <(Int32)  iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_LARGE;
            }


            for(int i = 0; i < iCnt; i ++)
            {
                    
                if(null == astItems[i])
                {
                    continue;
                }

                // Each item gets a header labelled astItems with its index before its own fields
                // are printed.
                iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator, 
                    "[" + "astItems" + "]", i, TdrBufUtil.bTdrVisualDelim);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to the items unchanged; otherwise each nested level
                // goes one step deeper, so indent 0 here prints the items at 1.
                if (0 > indent)
                {
                    iRet = astItems[i].visualize(ref destBuf, (indent), separator);
                }
                else
                {
                    iRet = astItems[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                                   
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
                        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
            
        }

        /// <summary>
        /// Always returns TDR_ERR_IS_VARIABLE_ARRAY and never sets sizeInfo, so callers cannot
        /// obtain a size for this message through either overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_IS_VARIABLE_ARRAY;
        }

        /// <summary>
        /// Number of leading entries in astItems that pack, unpack and visualize treat as valid;
        /// those three require it to lie between 0 and 100.
        /// </summary>
        public Int32 iCnt = new Int32();
        /// <summary>
        /// The capacity of 100 matches the literal limits used in the constructor, the range checks
        /// and load's loop, so changing the size means changing every 100 in this class.
        /// </summary>
        public BagItem[] astItems = new BagItem[100];
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
