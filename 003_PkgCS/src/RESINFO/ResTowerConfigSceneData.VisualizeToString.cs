/*
 * Renders this record as text by filling a temporary TdrVisualBuf through the other visualize
 * overload, then copying that buffer into a string.
 */
namespace RESINFO
{
	using tsf4g_tdr_csharp;
	
	public partial class ResTowerConfigSceneData : tsf4g_csharp_interface
	{
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf bufTemp = new TdrVisualBuf();
			TdrError.ErrorType error = this.visualize(ref bufTemp, indent, separator);
			// The string is assigned whatever error code came back, so callers should check the
			// returned error before trusting it.
			buffer = bufTemp.getVisualBuf();
			return error;
		}
	}
}
