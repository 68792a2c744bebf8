/*
 * Renders the config as text by filling a TdrVisualBuf through the buffer-based visualize
 * overload, then copying its contents into the caller's string.
 */
using RESINFO;

namespace RESINFO
{
    public partial class EquipmentConfig : tsf4g_csharp_interface
    {
        #region visualize begin
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuff = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuff, indent, separator);
            // Runs whatever error code the overload returned, so a failed render still yields its
            // partial text.
            buffer = visualBuff.getVisualBuf();
            return iRet;
        }
        #endregion visualize end
    }
}
