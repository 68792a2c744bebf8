/*
 * Renders the packet as readable text by passing a fresh buffer to the buffer-based visualize
 * overload and returning that overload's error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public partial class PvpSecRoundEndData : tsf4g_csharp_interface
	{
        /// <summary>****************************************
        /// <para>将数据包的内容以可阅读的字符串方式输出 </para>
		/// </summary>
        /// <param name="buffer">输出缓冲区</param>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize( ref visualBuf, indent, separator);

			// Assigned whatever ret reports, so buffer is set even when rendering fails.
			buffer = visualBuf.getVisualBuf();

			return ret;
		}
    }
}
