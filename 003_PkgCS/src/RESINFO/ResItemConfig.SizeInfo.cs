/*
 * Gives ResItemConfig its getSizeInfo pair and its version constants, both 1. The byte-array
 * overload rejects an empty array or a size larger than the array with
 * TDR_ERR_INVALID_BUFFER_PARAMETER, otherwise wraps it in a TdrReadBuf and delegates. That
 * delegate always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
 */
namespace RESINFO
{
    public partial class ResItemConfig : tsf4g_csharp_interface
    {
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo) {
            if (((buffer.GetLength(0)==0)
                        || (size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.getSizeInfo(srcBuf,ref sizeInfo);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
        tsf4g_tdr_csharp.TdrReadBuf srcBuf,
        ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = ((uint)(1));

        public static readonly uint CURRVERSION = ((uint)(1));
    }
}
