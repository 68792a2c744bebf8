/*
 * Serializes a counted list of up to 50 achievementdata elements through TDR buffers and prints it
 * as text. The encoded form is a 32-bit count followed by that many elements, and each element is
 * packed by achievementdata with the same cut version. pack, unpack and visualize reject a count
 * below 0 or above 50. load reads the count and then reads all 50 slots regardless of its value.
 * The constructor fills every slot, so pack, unpack and load call into the elements without null
 * checks.
 */
using System;
using System.Security.Cryptography;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public partial class achievement: tsf4g_csharp_interface 
    {
        //默认构造函数
        public achievement(){
            // The array size of 50 matches the upper bound checked in pack, unpack and visualize.
            // Each slot gets its own instance, so unpack and load fill existing objects in place.
            // iAchievementcnt starts at 0, so a fresh instance packs as just the 4-byte count.
            astAchievementlist = new achievementdata[50];
            for( int z = 0; z < 50; z++ )
            {
                astAchievementlist[z] = new achievementdata();
            }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        //打包buffer，cutver指定版本号，为0用当前CURRVERSION
        //自动分配存储空间，并修改传入的buffer的指向
        public TdrError.ErrorType pack( ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Every bad-array case returns TDR_ERR_INVALID_PARAMETER, a different code from the
            // other record types.
            if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        //打包成员，cutver指定版本号
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
                cutVer = CURRVERSION;
            // With BASEVERSION at 1 and the clamp above, this TDR_ERR_USED_FOR_CUT return is never
            // reached.
            if ( BASEVERSION > cutVer )
                return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT;
    
            // The count is written before it is range-checked. A count of 60 returns
            // TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT after 4 bytes have already gone into destBuf.
            ret = destBuf.writeInt32(iAchievementcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            if (0 > iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (50 < iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            // Only the first iAchievementcnt slots are packed. With a count of 3, the output is 4
            // bytes plus three elements, and slots 3 to 49 are ignored.
            for ( int i = 0; i < this.iAchievementcnt; ++ i ) {
                ret = astAchievementlist[i].pack( ref destBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                    return ret;
            }
    
            return ret;
        }
        //解包buffer到本类表示，cutver指定版本号，为0用当前CURRVERSION
        public TdrError.ErrorType unpack( ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        //解包成员，cutver指定版本号
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
                cutVer = CURRVERSION;
            if ( BASEVERSION > cutVer )
                return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT;
    
            // The count is stored in the field before the range check, so a rejected value such as
            // -1 stays in iAchievementcnt after the error return.
            ret = srcBuf.readInt32( ref iAchievementcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            if (0 > iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (50 < iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            // Slots at or beyond the new count keep whatever they held before this call.
            for ( int i = 0; i < this.iAchievementcnt; ++ i ) {
                ret = astAchievementlist[i].unpack( ref srcBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                    return ret;
            }
            return ret;
        }
        //直接拷贝结构体内存buffer到本类表示，cutver指定版本号，为0用当前CURRVERSION
        public TdrError.ErrorType load( ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        //直接拷贝读缓冲区中的所有内容到本类表示
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Endian handling is switched off on srcBuf before reading. The same buffer, with this
            // setting, is then passed to every element's load.
            srcBuf.disableEndian();
    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
                cutVer = CURRVERSION;
            if ( BASEVERSION > cutVer )
                return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT;
    
            // The count is read but does not limit the loop. All 50 slots are read in sequence, so
            // the input must contain the full array whatever the count says, and no range check is
            // applied to the count here.
            ret = srcBuf.readInt32( ref iAchievementcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            for ( int i = 0; i < 50; ++ i ) {
                ret = astAchievementlist[i].load( ref srcBuf, cutVer);
                if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                    return ret;
            }
    
            return ret;
        }
        //可视化成员
        public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        { 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAchievementcnt]", "{0:d}", iAchievementcnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
    
            // The same bounds as pack. A count outside 0 to 50 stops output after the count line
            // has been printed.
            if (0 > iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (50 < iAchievementcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            for ( int i = 0; i < this.iAchievementcnt; ++ i ) {
                // The constructor fills every slot, so a null can appear only if
                // astAchievementlist or one of its entries was replaced through the public field.
                // Such slots are skipped rather than printed.
                if (null == astAchievementlist[i]) continue;

                // Each element gets a header line carrying its index i before its own fields.
                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astAchievementlist]", i, true);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                // A negative indent is passed through unchanged, and a non-negative one is
                // increased by one for the element, so 0 becomes 1.
                if (0 > indent)
                {
                    ret = astAchievementlist[i].visualize( ref destBuf, indent, separator);
                }
                else
                {
                    ret = astAchievementlist[i].visualize( ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }
    
            return ret;
        }
         //获取最小可用头部开销
        public TdrError.ErrorType getSizeInfo( Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        //获取最小可用头部开销
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_INVALID_SIZE_FOR_STRING and never assigns sizeInfo.
            return TdrError.ErrorType.TDR_ERR_INVALID_SIZE_FOR_STRING;
        }
        //tdr构造接口，用于植入自动初始化工作（不支持函数指针的语言可以忽略）
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        //成员列表
        public Int32 iAchievementcnt;    //成就数
        public achievementdata [] astAchievementlist;    //某玩家的所有成就
    }
}
