/*
 * Renders this record as indented text into a string by filling a temporary visual buffer through
 * the buffer-based overload and passing its error code back.
 */
using System.Xml.Serialization;
using System.Net.Sockets;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public partial class ResBatchMonsterInfo : tsf4g_csharp_interface
	{
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref visualBuf, indent, separator);
			// Assigned whatever the result, so the caller gets any partial text even when an error
			// is returned.
			buffer = visualBuf.getVisualBuf();
			return result;
		}
	}
}
