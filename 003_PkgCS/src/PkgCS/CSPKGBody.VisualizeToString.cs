/*
 * Renders the selected union member as text by filling a fresh TdrVisualBuf through the
 * buffer-based visualize overload, then copying its contents out.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // 表示联合体
    public partial class CSPKGBody
    {
        // 给字符串打印用的函数
        private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf vbuffer;

            vbuffer = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(selector, ref vbuffer, indent, separator);
            // Assigned regardless of iRet, so on error the caller still receives whatever partial
            // text was written.
            buffer = vbuffer.getVisualBuf();
            return iRet;
        }
    }
}
