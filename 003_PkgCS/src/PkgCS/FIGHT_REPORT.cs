/*
 * Holds one fight result record and converts it to and from the TDR binary format, with a text
 * dump for inspection. The constructor allocates every nested object and the five-slot reward
 * array once, so construct, pack, unpack, load and visualize can call into them directly, and
 * construct resets them in place. pack and unpack handle the fields in one fixed order, with each
 * nested structure packing or unpacking itself at its point in that order, and both stop at the
 * first error code. load follows the same order with byte-order conversion turned off on the read
 * buffer, but it reads all five reward slots whatever the count says.
 */
using System;
using tsf4g_tdr_csharp;
using System.Diagnostics.Contracts;


namespace PkgCS
{
    public class FIGHT_REPORT : tsf4g_csharp_interface
    {
        /// <summary>
        /// [目标类型][range 0 to 255]
        /// </summary>
        public byte bType;
        /// <summary>
        /// [占领结果][range 0 to 255]
        /// </summary>
        public byte bResult;
        /// <summary>
        /// [地图ID][range 0 to 4294967295]
        /// </summary>
        public uint dwMapId;
        /// <summary>
        /// Nested position record, serialized by its own methods right after dwMapId and before
        /// bResCnt, so its byte image sits inside this record's.
        /// </summary>
        public PosData stPos;
        /// <summary>
        /// [奖励]
        /// </summary>
        public byte bResCnt;
        /// <summary>
        /// [奖励][size_is(5)][count(bResCnt)]
        /// </summary>
        public ResData[] astResData;
        /// <summary>
        /// [攻方杀敌数][range 0 to 4294967295]
        /// </summary>
        public uint dwKillEnemyAmount;
        /// <summary>
        /// The two loss-and-attribute records are handled as stAttLAA then stDefLAA in every
        /// method; swapping their calls in pack and not in unpack or load would shift the layout.
        /// </summary>
        public PLAYER_LOSS_AND_ATTR stAttLAA;
        public PLAYER_LOSS_AND_ATTR stDefLAA;


        /// <summary>
        /// Allocates every reference field up front, so later methods can dereference them without
        /// checks; the array gets exactly 5 entries, which is the bound pack, unpack and visualize
        /// enforce on bResCnt.
        /// </summary>
        public FIGHT_REPORT()
        { 
            stPos = new PosData();
            astResData = new ResData[5];
            for (int iIdx=0; iIdx<5; ++iIdx)
            {
                astResData[iIdx] = new ResData();
            }
            stAttLAA = new PLAYER_LOSS_AND_ATTR();
            stDefLAA = new PLAYER_LOSS_AND_ATTR();
        }

        /// <summary>
        /// Zeroes each scalar and has each nested object reset itself, in declaration order; it
        /// reuses the objects made by the constructor and returns the first non-success code,
        /// leaving any later fields unreset.
        /// </summary>
        public  TdrError.ErrorType construct()
        { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            bType = 0;
            bResult = 0;
            dwMapId = 0;
            iRet = stPos.construct();
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            bResCnt = 0;
            // All five slots are reset, not only the first bResCnt, since the count has just been
            // set to 0.
            for (int iIdx=0; iIdx<5; ++iIdx)
            {
                iRet = astResData[iIdx].construct();
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            dwKillEnemyAmount = 0;
            iRet = stAttLAA.construct();
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stDefLAA.construct();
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
        static public readonly UInt32 CURRVERSION= 1;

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
            // Rejects a null or empty array and a size larger than the array; a smaller size is
            // allowed and is handed to the write buffer as its capacity.
            if (buffer==null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // On success buffer is reassigned from getBeginPtr and usedSize becomes the bytes
            // written; on failure neither ref parameter is touched.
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

            // cutVer 0 or anything above CURRVERSION is replaced by CURRVERSION, e.g. 7 becomes 1;
            // with both version bounds at 1, every call that gets past the next check packs, and
            // passes down to nested packs, version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LOWER_THAN_VERSION_INCREASE_BEGIN;
            }

            // Wire order is bType, bResult, dwMapId, stPos, bResCnt, the first bResCnt rewards,
            // dwKillEnemyAmount, stAttLAA, stDefLAA; unpack and load read in this same order.
            iRet = destBuf.writeUInt8( bType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8( bResult);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32( dwMapId);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stPos.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte goes out first and is then checked against the array size of 5.
            iRet = destBuf.writeUInt8( bResCnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (5 < bResCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THAN_MAX;
            }
            // With bResCnt 3 only astResData[0] to [2] are written, so between 0 and 5 reward
            // entries follow the count on the wire.
            for(int i = 0; i<bResCnt; i++)
            {
                iRet = astResData[i].pack(ref destBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            iRet = destBuf.writeUInt32( dwKillEnemyAmount);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttLAA.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefLAA.pack(ref destBuf, cutVer);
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
            // Applies the same argument checks as pack before wrapping the array in a read buffer.
            if (buffer==null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf readBuf= new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret= unpack(ref readBuf, cutVer);
            // usedSize is taken from the read buffer whether or not unpacking succeeded.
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

            // Each read stores straight into its field, so a failure partway leaves earlier fields
            // updated and later ones as they were.
            iRet = srcBuf.readUInt8( ref bType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8( ref bResult);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32( ref dwMapId);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stPos.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref bResCnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The out-of-range count is already stored in bResCnt when this error returns; slots
            // past the count keep whatever they held before.
            if (5 < bResCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THAN_MAX;
            }
            for(int i = 0; i<bResCnt; i++)
            {
                iRet = astResData[i].unpack(ref srcBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttLAA.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefLAA.unpack(ref srcBuf, cutVer);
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

            // Byte-order conversion is switched off on the caller's buffer before any read; nested
            // load calls get the same buffer, and this method does not switch it back on.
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

            iRet = srcBuf.readUInt8( ref bType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8( ref bResult);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32( ref dwMapId);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stPos.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref bResCnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, load reads all five reward slots regardless of bResCnt and does not
            // range-check the count, so in this path five ResData images follow the count byte.
            for(int i = 0; i<5; i++)
            {
                iRet = astResData[i].load(ref srcBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stAttLAA.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }																				
            iRet = stDefLAA.load(ref srcBuf, cutVer);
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
            // Text is built in a fresh visual buffer and copied to buffer even when an error
            // stopped output partway.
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

            // Byte fields print as two-digit hex (bType 10 shows as 0x0a), while dwMapId and
            // dwKillEnemyAmount print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)    
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)    
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapId]", "{0:d}", dwMapId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)    
            {
                return iRet;
            }
            // A nested structure prints a name line first, then its own fields; a negative indent
            // (single-line mode) is passed down unchanged, otherwise the child gets one level
            // more, e.g. 2 becomes 3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stPos.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stPos.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResCnt]", "0x{0:x2}", bResCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)    
            {
                return iRet;
            }
            // Here the count is checked after it has been printed; only the first bResCnt entries
            // are shown, each labelled with its index.
            if (5 < bResCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THAN_MAX;
            }
            for (int i = 0; i < bResCnt; i++)
            {
                if (null == astResData[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astResData]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
                {
                    return iRet;
                }
                if (0 > indent)  
                {
                    iRet = astResData[i].visualize(ref destBuf, indent, separator);
                }
                else    
                {
                    iRet = astResData[i].visualize(ref destBuf, indent+1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwKillEnemyAmount]", "{0:d}", dwKillEnemyAmount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)    
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttLAA]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stAttLAA.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stAttLAA.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefLAA]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            if (0 > indent)  
            {
                iRet = stDefLAA.visualize(ref destBuf, indent, separator);
            }
            else    
            {
                iRet = stDefLAA.visualize(ref destBuf, indent+1, separator);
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
            // Validates size against the array and delegates; the overload below returns
            // TDR_ERR_SIZE_INFO_DONOT_SET for every input, so no size is produced for this type.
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
            // sizeInfo is left exactly as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_SIZE_INFO_DONOT_SET;
        }
    };
}
