/*
 * Gives ResItemConfig a string-producing visualize overload that renders into a TdrVisualBuf
 * through the buffer-based overload.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResItemConfig : tsf4g_csharp_interface
    {
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref buf, indent, separator);
            // Assigned even when iRet reports an error, so callers should check the returned code
            // before using buffer.
            buffer = buf.getVisualBuf();
            return iRet;
        }
    }
}
