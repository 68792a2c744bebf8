/*
 * Gives ResLevelConfig its version constants, both 1, and getSizeInfo. An empty array or oversized
 * size returns TDR_ERR_PARAM_INPUT_INVALID; otherwise the TdrReadBuf overload answers, always with
 * TDR_ERR_USER, leaving sizeInfo unchanged.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResLevelConfig : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_INPUT_INVALID ;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo) ;
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER ;
		}
	}
}
