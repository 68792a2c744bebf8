/*
 * Adds the size-info lookup and version constants to ResCallMonsterInfo. The byte-array overload
 * rejects an empty buffer or a size larger than the array, wraps the first size bytes in a
 * TdrReadBuf and hands it to the reader overload, which leaves sizeInfo untouched and always
 * returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public partial class ResCallMonsterInfo : tsf4g_csharp_interface
    {
        /// <summary>
        ///此函数是框架生成的
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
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
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        ///基准版本版本定义
        public static readonly uint BASEVERSION = 1u;
        ///主版本版本定义
        public static readonly uint CURRVERSION = 1u;
    }
}
