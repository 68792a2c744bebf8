/*
 * Reports size info for ResTowerConfigSceneData: the byte-array overload validates the buffer,
 * wraps it in a TdrReadBuf and defers to the stream overload, which returns the not-set error.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
   public partial class ResTowerConfigSceneData : tsf4g_csharp_interface 
	{
		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Rejects an empty array, or a size larger than the array, before any read buffer is
			// built.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf ss = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType di = getSizeInfo(ss, ref sizeInfo);
			return di;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// sizeInfo is never assigned here.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
