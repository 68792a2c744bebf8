/*
 * Converts an achievement record to and from TDR buffers and renders it as text. The record holds
 * two unsigned fields, a signed stage count and up to five per-stage values. Each byte-array
 * overload wraps the array in a TdrWriteBuf or TdrReadBuf, calls the matching buffer overload and
 * reports the bytes used. pack and unpack handle dwType, dwValue, iLevelcnt and then iLevelcnt
 * array entries in that order, so the two must change together. load reads the same leading fields
 * but always reads all five array slots.
 */
using System;
using System.Security.Cryptography;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public partial class achievementdata: tsf4g_csharp_interface 
    {
        //默认构造函数
        public achievementdata(){
            // Sized to match the upper bound of 5 checked in pack, unpack and visualize and the
            // fixed five-slot loop in load; unpack and load write into it by index, so it must
            // exist before they run.
            levellockstatus = new uint[5];
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every cutVer is clamped to 1 and no member
        /// depends on version yet.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        //打包buffer，cutver指定版本号，为0用当前CURRVERSION
        //自动分配存储空间，并修改传入的buffer的指向
        public TdrError.ErrorType pack( ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array or a size larger than the array; size may be smaller
            // than the array to cap how much is used.
            if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Only on success does the caller's reference move to the write buffer's array and
                // usedSize change; on failure both keep the values passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        //打包成员，cutver指定版本号
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Treats 0 and any value above CURRVERSION as CURRVERSION: 0 becomes 1 and 3 becomes
            // 1.
            if ( 0 == cutVer || CURRVERSION < cutVer )
                cutVer = CURRVERSION;
            if ( BASEVERSION > cutVer )
                return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT;
    
            ret = destBuf.writeUInt32(dwType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = destBuf.writeUInt32(dwValue);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = destBuf.writeInt32(iLevelcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            // The count is range-checked only after it has been written, so a rejected count such
            // as 7 returns with the three scalar fields already in destBuf.
            if (0 > iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (5 < iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            // Writes only the first iLevelcnt entries: with iLevelcnt = 2 only slots 0 and 1 go
            // out, so the output length follows the count.
            for ( int i = 0; i < this.iLevelcnt; ++ i ) {
                ret = destBuf.writeUInt32(levellockstatus[i]);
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
            // usedSize is set even when unpacking fails, reflecting how far reading got before the
            // error.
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
    
            ret = srcBuf.readUInt32( ref dwType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = srcBuf.readUInt32( ref dwValue);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = srcBuf.readInt32( ref iLevelcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            // iLevelcnt already holds the value read, so a rejected count stays in the field;
            // these checks keep the loop below within the five-slot array.
            if (0 > iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (5 < iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            // Entries at or beyond iLevelcnt are not read and keep whatever values they held
            // before the call.
            for ( int i = 0; i < this.iLevelcnt; ++ i ) {
                ret = srcBuf.readUInt32( ref levellockstatus[i]);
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
            // Called before the version check, so the buffer passed by reference is left with this
            // setting even if load returns early.
            srcBuf.disableEndian();
    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
                cutVer = CURRVERSION;
            if ( BASEVERSION > cutVer )
                return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT;
    
            ret = srcBuf.readUInt32( ref dwType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = srcBuf.readUInt32( ref dwValue);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            ret = srcBuf.readInt32( ref iLevelcnt);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
                return ret;
    
            // Reads all five slots whatever iLevelcnt says, and iLevelcnt is not range-checked
            // here. load therefore consumes a fixed-length record, unlike unpack, whose length
            // depends on the count.
            for ( int i = 0; i < 5; ++ i ) {
                ret = srcBuf.readUInt32( ref levellockstatus[i]);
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
            // The text gathered so far is returned even when visualize fails partway.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        { 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
    
            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwValue]", "{0:d}", dwValue);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
    
            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLevelcnt]", "{0:d}", iLevelcnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
    
            // Range checks come after iLevelcnt has been printed, so an out-of-range count leaves
            // three printed lines and no array line.
            if (0 > iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THAN_LOW_LIMIT;
    
            if (5 < iLevelcnt)
                return TdrError.ErrorType.TDR_ERR_ARRAY_EXCEED_HIGH_LIMIT;
    
            // printArray emits the label with the count, the loop appends each entry after a space
            // and the separator ends the line. For example, count 2 with values 1 and 0 appends "
            // 1 0" after the label.
            ret = TdrBufUtil.printArray( ref destBuf, indent, separator, "[levellockstatus]", this.iLevelcnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            for ( int i = 0; i < this.iLevelcnt; ++ i ) {
                ret = destBuf.sprintf(" {0:d}", levellockstatus[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }
    
            ret = destBuf.sprintf("{0}", separator);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
    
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
            // Always reports TDR_ERR_INVALID_SIZE_FOR_STRING and never sets sizeInfo, so callers
            // get an error and their value unchanged.
            return TdrError.ErrorType.TDR_ERR_INVALID_SIZE_FOR_STRING;
        }
        //tdr构造接口，用于植入自动初始化工作（不支持函数指针的语言可以忽略）
        public TdrError.ErrorType construct()
        {
            // Does no initialization; it only reports success.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        //成员列表
        public UInt32 dwType;    //成就类型ID（成就id）
        public UInt32 dwValue;    //当前值
        /// <summary>
        /// Must be between 0 and 5 for pack, unpack and visualize to succeed; it sets how many
        /// entries of levellockstatus they handle.
        /// </summary>
        public Int32 iLevelcnt;    //多阶段数量
        /// <summary>
        /// Five slots from the constructor; entries beyond iLevelcnt are ignored by pack, unpack
        /// and visualize.
        /// </summary>
        public UInt32 [] levellockstatus;    //多阶段达成情况，索引0对应第一阶段，依此类推
    }
}
