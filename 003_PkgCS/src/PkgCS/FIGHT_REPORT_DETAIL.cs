/*
 * Bundles a fight report with one detail record per side and converts the three to and from the
 * TDR binary format, with a text dump. Every operation walks the members in the same order,
 * stFightReport, then stAttDetail, then stDefDetail, delegating to each member's method of the
 * same name and returning the first error. Its current version of 24 caps cutVer before it is
 * handed down; FIGHT_REPORT then clamps the value again to its own bound, e.g. 24 becomes 1 there.
 */
using System;
using tsf4g_tdr_csharp;
using System.Diagnostics.Contracts;


namespace PkgCS
{
    public class FIGHT_REPORT_DETAIL : tsf4g_csharp_interface
    {
        /// <summary>
        /// The three members are written back to back with no count or length prefix, so their
        /// order in each method defines the layout.
        /// </summary>
        public FIGHT_REPORT stFightReport;
        public FIGHT_DETAIL stAttDetail;
        public FIGHT_DETAIL stDefDetail;


        /// <summary>
        /// Allocates all three members up front; no other method checks them for null.
        /// </summary>
        public FIGHT_REPORT_DETAIL()
        { 
            stFightReport = new FIGHT_REPORT();
            stAttDetail = new FIGHT_DETAIL();
            stDefDetail = new FIGHT_DETAIL();
        }

        /// <summary>
        /// Resets members in place in field order; on a failure the later members are left as they
        /// were.
        /// </summary>
        public  TdrError.ErrorType construct()
        { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = stFightReport.construct();
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stAttDetail.construct();
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stDefDetail.construct();
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// 基础版本
        /// </summary>
        static public readonly UInt32 BASEVERSION= 1;
        /// <summary>
        /// 当前版本
        /// </summary>
        static public readonly UInt32 CURRVERSION= 24;

        /// <summary>
        /// 将本类变量pack到buffer中。
        /// </summary>
        /// <param name="buffer">信息存放对应的地址</param>
        /// <param name="size">buffer的容量</param>
        /// <param name="usedSize">已经使用的buffer的大小</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size above its length, is rejected before any writing
            // starts.
            if (buffer==null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // On success buffer is reassigned from getBeginPtr and usedSize set to the bytes
            // written; on failure both stay untouched.
            TdrWriteBuf writeBuf= new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret= pack(ref writeBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer= writeBuf.getBeginPtr();
                usedSize= writeBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// 将本类变量pack到TdrWriteBuf类型的destBuf中。
        /// </summary>
        /// <param name="destBuf">目的缓冲区</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or above 24 becomes 24, e.g. 30 becomes 24, while 5 passes through;
            // FIGHT_REPORT then lowers 5 to its own current version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LOWER_THAN_VERSION_INCREASE_BEGIN;
            }

            // The report goes first and the two detail records follow in attacker, defender order;
            // unpack and load read in exactly this order.
            iRet = stFightReport.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttDetail.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefDetail.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// 将本类变量unpack到缓冲区中。
        /// </summary>
        /// <param name="buffer">存放信息替的缓冲区</param>
        /// <param name="size">缓冲区的容量</param>
        /// <param name="usedSize">已使用该缓冲区的大小</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer==null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // Wraps the caller's array with the given size as the readable length.
            TdrReadBuf readBuf= new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret= unpack(ref readBuf, cutVer);
            // usedSize is copied from the read buffer even when unpacking failed.
            usedSize= readBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// 将本类变量unpack到TdrReadBuf类型的srcBuf中。
        /// </summary>
        /// <param name="srcBuf">存放信息的源缓冲区</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LOWER_THAN_VERSION_INCREASE_BEGIN;
            }

            // Each member unpacks straight into the existing object, so a failure in stAttDetail
            // leaves stFightReport already updated and stDefDetail unchanged.
            iRet = stFightReport.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttDetail.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefDetail.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// 将本类变量unpack到缓冲区中，不进行网络字节序列转换。
        /// </summary>
        /// <param name="buffer">存放信息替的缓冲区</param>
        /// <param name="size">缓冲区的容量</param>
        /// <param name="usedSize">已使用该缓冲区的大小</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public        TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer==null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf readBuf= new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret= load(ref readBuf, cutVer);
            usedSize= readBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        ///将本类变量unpack到TdrReadBuf类型的srcBuf中，不进行网络字节序列转换。
        /// </summary>
        /// <param name="srcBuf">存放信息的源缓冲区</param>
        /// <param name="cutVer">当前使用的版本号</param>
        /// <returns></returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {

            // Byte-order conversion is switched off on the shared buffer before any member reads;
            // nested loads receive the same buffer, and it is not switched back on here.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LOWER_THAN_VERSION_INCREASE_BEGIN;
            }

            // The report's load reads a fixed five reward slots, so data loaded here must carry
            // all five entries even when its count is lower.
            iRet = stFightReport.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttDetail.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefDetail.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }



        /// <summary>
        /// 将本类变量以txt格式可视化信息，存放到buffer中。
        /// </summary>
        /// <param name="buffer">存放可视化信息的缓冲区</param>
        /// <param name="indent">-1: 单行显示; 0: 初始缩进后换行; > 0: 缩进后换行。</param>
        /// <param name="separator">变量之间的分隔符</param>
        /// <returns></returns>
        public        TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string receives whatever text was produced, including partial output after an
            // error.
            TdrVisualBuf visualBuf= new TdrVisualBuf();
            TdrError.ErrorType ret= visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        ///将本类变量以txt格式可视化信息，存放到TdrVisualBuf类型的destBuf中。
        /// </summary>
        /// <param name="destBuf">输出变量内容缓冲区</param>
        /// <param name="indent">-1: 单行显示; 0: 初始缩进后换行; > 0: 缩进后换行。</param>
        /// <param name="separator">变量之间的分隔符</param>
        /// <returns></returns>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each member prints a name line and then its own fields one indent level deeper, or
            // on the same line when indent is negative.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFightReport]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stFightReport.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stFightReport.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttDetail]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stAttDetail.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stAttDetail.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefDetail]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stDefDetail.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stDefDetail.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// 获得TDR数据块的最大使用空间。
        /// </summary>
        /// <param name="buffer">TDR数据块的起始地址</param>
        /// <param name="size">TDR数据块的空间</param>
        /// <param name="sizeInfo">usedSize数据地址/out</param>
        /// <returns></returns>
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length and size before delegating; the overload below returns
            // TDR_ERR_SIZE_INFO_DONOT_SET unconditionally.
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet= getSizeInfo(srcBuf, ref sizeInfo);

	        return iRet;
        }

        /// <summary>
        /// 从TdrReadBuf类型的srcBuf中获得TDR数据块的最大使用空间。
        /// </summary>
        /// <param name="srcBuf">存放信息的源缓冲区</param>
        /// <param name="sizeInfo">usedSize数据地址/out</param>
        /// <returns></returns>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // sizeInfo is never written, so callers keep the value they passed in.
            return TdrError.ErrorType.TDR_ERR_SIZE_INFO_DONOT_SET;
        }
    };
}
