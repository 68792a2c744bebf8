/*
 * Provides a string-returning visualize overload that renders into a fresh TdrVisualBuf through
 * the buffer-based overload, then copies its text out.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResGlobalConfig : tsf4g_csharp_interface
    {
	#region 自定义函数
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            // The buffer is assigned even when iRet reports an error, so callers must check the
            // returned status.
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
	#endregion
    }
}
