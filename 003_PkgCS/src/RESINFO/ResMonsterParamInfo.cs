/*
 * Holds one monster parameter record: an index, an entity type, an auto camp group byte and five
 * HP increment integers. It moves this record between the object and TDR byte buffers. Byte-array
 * entry points validate the buffer, wrap it in a reader, writer or visual buffer and delegate to
 * overloads that handle the fields in one fixed order: wIndex, wEntityType, bAutoCampGroup, then
 * HpIncParam[0] to HpIncParam[4]. No field has a length prefix, so pack, unpack and load share one
 * fixed layout, and load additionally calls disableEndian on its reader first. cutVer is
 * normalised on every call but selects no field.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class ResMonsterParamInfo : tsf4g_csharp_interface
    {
        public ushort wIndex = new ushort();
        public ushort wEntityType = new ushort();
        public byte bAutoCampGroup = new byte();
        /// <summary>
        /// Every loop below accesses exactly five elements. A shorter replacement array would make
        /// pack, unpack, load and visualize throw at the missing index, and any extra elements are
        /// ignored.
        /// </summary>
        public int[] HpIncParam = new int[5];

        public ResMonsterParamInfo() : base()
        {
        }

        /// <summary>
        /// Changes no field and always reports TDR_NO_ERROR; the array and scalars keep their
        /// initial or current values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        ///打包内存流到缓冲区中
        ///当cutVer == 0的时候，使用默认的最大主版本打包数据包
        /// 当cutVer为最大主版本的时候，将进行所有成员的打包，否则裁减最大版本和cutVer之间的成员
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any write;
            // usedSize is not touched on this path.
            if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf_ = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf_, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only when the whole record was written, so a
                // failed pack leaves the caller's usedSize unchanged.
                buffer = destBuf_.getBeginPtr();
                usedSize = destBuf_.getUsedSize();
            }
            return ret;
        }
        ///打包内存流到缓冲区中
        ///当cutVer == 0的时候，使用默认的最大主版本打包数据包
        /// 当cutVer为最大主版本的时候，将进行所有成员的打包，否则裁减最大版本和cutVer之间的成员
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalises cutVer so that 0, or a value above CURRVERSION, becomes CURRVERSION. With
            // both constants at 1, 0 becomes 1 and 9 becomes 1, so the BASEVERSION check cannot
            // fail and every field is written.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                // Fields are written back to back with no prefix. At the widths of their types the
                // record is 2 + 2 + 1 + 5 × 4 = 25 bytes.
                ret = destBuf.writeUInt16(this.wIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = destBuf.writeUInt16(this.wEntityType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = destBuf.writeUInt8(this.bAutoCampGroup);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
             {
                // Writes all five entries whatever their values. A failing write returns at once,
                // leaving the earlier bytes already in destBuf.
                for (int i0 = 0; i0 < 5; i0++)
                {
                    {
                        ret = destBuf.writeInt32((int)this.HpIncParam[i0]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        ///从缓冲区中解包到内存流中
        ///当cutVer == 0的时候，使用默认的最大主版本解包数据包
        /// 当cutVer为最大主版本的时候，将进行所有成员的解包，否则裁减最大版本和cutVer之间的成员
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same validation as pack; a bad array or size returns before a reader is created.
            if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf_, cutVer);
            // usedSize is set even on failure, showing how many bytes were consumed before the
            // error.
            usedSize = srcBuf_.getUsedSize();
            return ret;
        }
        ///从缓冲区中解包到内存流中
        ///当cutVer == 0的时候，使用默认的最大主版本解包数据包
        /// 当cutVer为最大主版本的时候，将进行所有成员的解包，否则裁减最大版本和cutVer之间的成员
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                // Reads in exactly the order pack writes. On an error, the fields already read
                // keep their new values and the rest keep their old ones.
                ret = srcBuf.readUInt16(ref this.wIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = srcBuf.readUInt16(ref this.wEntityType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = srcBuf.readUInt8(ref this.bAutoCampGroup);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
             {
                for (int i0 = 0; i0 < 5; i0++)
                {
                    {
                        ret = srcBuf.readInt32(ref this.HpIncParam[i0]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        ///从只读文件载入数据到内存流
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();
            return ret;
        }
        ///从只读文件载入数据到内存流
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Same field order and widths as unpack. The only difference is the disableEndian call
            // on the reader before any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                ret = srcBuf.readUInt16(ref this.wIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = srcBuf.readUInt16(ref this.wEntityType);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                ret = srcBuf.readUInt8(ref this.bAutoCampGroup);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
             {
                for (int i0 = 0; i0 < 5; i0++)
                {
                    {
                        ret = srcBuf.readInt32(ref this.HpIncParam[i0]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }



        /// <summary>
        ///可视化函数
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Builds the text in a fresh TdrVisualBuf and hands it back through buffer, even when
            // printing stopped early with an error.
            TdrVisualBuf destBuf_ = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf_, indent, separator);
            buffer = destBuf_.getVisualBuf();
            return ret;
        }
        ///可视化函数
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
             // wIndex and wEntityType print in decimal. bAutoCampGroup prints as two hex digits,
             // so 10 becomes 0x0a and 255 becomes 0xff.
             ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", this.wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A ref local aliasing destBuf, so this output lands in the same visual buffer as the
            // other fields.
            ref TdrVisualBuf destBuf_wEntityType = ref destBuf;
             ret = TdrBufUtil.printVariable(ref destBuf_wEntityType, indent, separator, "[wEntityType]", "{0:d}", this.wEntityType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ref TdrVisualBuf destBuf_bAutoCampGroup = ref destBuf;
             ret = TdrBufUtil.printVariable(ref destBuf_bAutoCampGroup, indent, separator, "[bAutoCampGroup]", "0x{0:x2}", this.bAutoCampGroup);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

                {
                // The array prints as a printArray header carrying the count 5, then each element
                // with a leading space, then one separator. For example, values 1 to 5 append " 1
                // 2 3 4 5" before the separator.
                ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[HpIncParam]", 5);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                for (int i0 = 0; i0 < 5; i0++)
                {
                    {
                        ret = destBuf.sprintf(" {0:d}", this.HpIncParam[i0]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                }
                ret = destBuf.sprintf("{0}", separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }


        /// <summary>
        ///此函數是框架生成的
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size larger than the array, then passes a reader over
            // the first size bytes to the overload below.
            if ((((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf_, ref sizeInfo);
            return ret;
        }


        /// <summary>
        ///此函數是框架生成的
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Leaves sizeInfo untouched and always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever
            // the reader holds.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        ///基准版本版本定义
        public static readonly uint BASEVERSION = 1u;
        ///主版本版本定义
        public static readonly uint CURRVERSION = 1u;
    };

}
