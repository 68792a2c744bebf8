/*
 * Renders this record as text by running the buffer-based visualize overload into a fresh
 * TdrVisualBuf and returning its text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResSkillData : tsf4g_csharp_interface
	{
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref hostVisualBuf,indent,separator);
			// This assignment is unconditional, so buffer receives whatever text was written even
			// when iRet reports an error.
			buffer = hostVisualBuf.getVisualBuf();
			return iRet;
		}
	}
}
