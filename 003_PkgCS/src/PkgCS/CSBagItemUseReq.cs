/*
 * Serializes a request holding a 64-bit ullUniqueID, a 32-bit dwPara, a signed count iCnt, up to
 * 100 BagItem entries and one CSBagItemUseExtra, using the TDR buffer types. The byte-array entry
 * points validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overloads. Those overloads clamp cutVer and then handle the fields in declaration order, passing
 * the same buffer and cutVer down to each nested item. pack and unpack touch only the first iCnt
 * items, while load walks all 100 slots. visualize renders the same fields as indented text, and
 * each method stops at the first failing step and returns its code.
 */
namespace PkgCS
{
    using System;
    using tsf4g_tdr_csharp;
    public class CSBagItemUseReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 100 astItem slots and stExtra up front so the nested pack, unpack, load and
        /// visualize calls find objects. Without this, the array from the field initializer holds
        /// only null references.
        /// </summary>
        public CSBagItemUseReq()
        {
            for(int i = 0;i < 100;i++)
            {
                    astItem[i] = new BagItem();
            }
            
            stExtra = new CSBagItemUseExtra();
        }

        /// <summary>
        /// Returns success without resetting any field, so values left by an earlier unpack or
        /// assignment stay in place.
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
            // Rejects a null or empty array and a size larger than the array. A smaller size is
            // accepted and handed to TdrWriteBuf as the usable length.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_INVALID_PARAM;
            }
               
            //构建TdrBuf结构，方便后面统一操作
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,(int)size);
                
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
                
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written back only on success, so after a failed pack
                // usedSize keeps the value the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp: 0, or anything above CURRVERSION, becomes CURRVERSION. With both
            // constants at 1, a cutVer of 0, 1 or 7 ends up as 1, so the check below never rejects
            // with these values.
            if(0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUT_INV;
            }


            iRet = destBuf.writeUInt64(ullUniqueID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            iRet = destBuf.writeUInt32(dwPara);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            // The count is written before it is range-checked, so when a check below fails, the 16
            // bytes of the three scalars are already in destBuf.
            iRet = destBuf.writeInt32(iCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // iCnt must lie in 0..100, the length of astItem. For example, 101 returns TOO_LARGE
            // before any item is indexed, and 0 writes no items and goes straight to stExtra.
            if(0 >(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_SMALL;
            }

            if(100 <(Int32) iCnt)
            {
                  return TdrError.ErrorType.TDR_ERR_REFER_NUMBER_TOO_LARGE;
            }

            // Only the first iCnt slots are written. With iCnt 3, astItem[0..2] are packed and
            // slots 3..99 stay out of the stream whatever they hold.
            for(int i = 0;i < iCnt;i++)
            {
                iRet = astItem[i].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                
                
            // stExtra always follows the item list, so a reader must consume exactly iCnt items to
            // find where it starts.
            iRet = stExtra.pack(ref destBuf,cutVer);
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
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

            // usedSize is set even when unpack fails, telling the caller how far the read got
            // before the error.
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


            iRet = srcBuf.readUInt64(ref ullUniqueID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              

            iRet = srcBuf.readUInt32(ref dwPara);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              

            // iCnt is stored into the field before it is checked, so after a TOO_SMALL or
            // TOO_LARGE return the object holds the out-of-range count.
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

            // Slots from iCnt up to 99 keep whatever they held before, for example values from an
            // earlier message unpacked into the same object.
            for(int i = 0;i < iCnt;i++)
            {
                iRet = astItem[i].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                
                
            iRet = stExtra.unpack(ref srcBuf,cutVer);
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
            // disableEndian is called on the read buffer before any field is read. The same buffer
            // is passed to every nested load, so the items and stExtra are read under that setting
            // too.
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

            iRet = srcBuf.readUInt64(ref ullUniqueID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            iRet = srcBuf.readUInt32(ref dwPara);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    

            // Unlike unpack, load does not range-check iCnt; the stored count is kept only as
            // data.
            iRet = srcBuf.readInt32(ref iCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // All 100 slots are read regardless of iCnt, so the source must hold a fixed layout:
            // three scalars, then 100 BagItem records, then stExtra.
            for(int i = 0;i < 100;i++)
            {
                iRet = astItem[i].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                    

            iRet = stExtra.load(ref srcBuf,cutVer);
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

            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The scalars are printed first with {0:d}, one labelled line per field at the
            // caller's indent.
            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "ullUniqueID" + "]",
                "{0:d}", ullUniqueID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        

            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "dwPara" + "]",
                "{0:d}", dwPara);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        

            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator,
                "[" + "iCnt" + "]",
                "{0:d}", iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
                    
            // Same 0..100 range check as pack. It runs after iCnt is printed, so an out-of-range
            // count still appears in the text before the error return.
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
                    
                // Null slots are skipped. The constructor fills all 100, so a null only appears
                // here if a caller has replaced an element.
                if(null == astItem[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator, 
                    "[" + "astItem" + "]", i, TdrBufUtil.bTdrVisualDelim);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed down unchanged, while a non-negative one grows by
                // one per nesting level; for example, indent 2 prints each item's fields at 3.
                if (0 > indent)
                {
                    iRet = astItem[i].visualize(ref destBuf, (indent), separator);
                }
                else
                {
                    iRet = astItem[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                                   
                    

            // stExtra gets its own label line and is visualized at the same nested indent as the
            // items.
            iRet = TdrBufUtil.printVariable(ref destBuf, (indent), separator, 
                "[" + "stExtra" + "]", TdrBufUtil.bTdrVisualDelim);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stExtra.visualize(ref destBuf, (indent), separator);
            }
            else
            {
                iRet = stExtra.visualize(ref destBuf, (indent + 1), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                           
            
            return iRet;
        }

        /// <summary>
        /// Validates the array and delegates; the result comes entirely from the overload below.
        /// </summary>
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

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_IS_VARIABLE_ARRAY, without reading srcBuf or setting
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_IS_VARIABLE_ARRAY;
        }

        /// <summary>
        /// Fields are serialized in this declaration order, and pack, unpack, load and visualize
        /// all follow it.
        /// </summary>
        public UInt64 ullUniqueID = new UInt64();
        public UInt32 dwPara = new UInt32();
        /// <summary>
        /// Number of meaningful entries in astItem; pack, unpack and visualize accept only 0..100.
        /// </summary>
        public Int32 iCnt = new Int32();
        /// <summary>
        /// Fixed capacity of 100, matching the bound checked on iCnt and the loop length in load
        /// and the constructor.
        /// </summary>
        public BagItem[] astItem = new BagItem[100];
        public CSBagItemUseExtra stExtra;
        /// <summary>
        /// Both versions are 1, so the clamp in pack, unpack and load normalizes every cutVer to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }

}
