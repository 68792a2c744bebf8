/*
 * Serializes a request that holds one int32, iNumb, with both versions fixed at 1. The byte-array
 * pack, unpack and load wrappers validate the buffer, then delegate to overloads that clamp cutVer
 * and handle that single value. visualize prints it as a labelled decimal.
 */
namespace PkgCS{
	/// <summary>
	/// CSBossMapReq stub class.
	/// </summary>
	public class CSBossMapReq: tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With both versions at 1, any cutVer passed in, including 0 or 7, ends up as 1.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The only field. It is written and read as a signed int32 with no range check.
		/// </summary>
		public int iNumb;
		public CSBossMapReq()
		{
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// buffer and usedSize change only when packing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref byte[]				buffer,
			int						size,
			ref int					usedSize,
			uint				cutVer
		)
		{
			// A null or empty array, or a size larger than the array, returns the invalid-buffer
			// error before any TDR buffer is built.
			if (buffer == null || buffer.GetLength(0) == 0  || size > (int)buffer.GetLength(0) ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			tsf4g_tdr_csharp.TdrWriteBuf	destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}



		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf	destBuf,
			uint				cutVer
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Example: cutVer 0 or 2 becomes 1, and cutVer 1 stays 1.
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			/*pack members*/
			iRet = destBuf.writeInt32(iNumb);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
			ref byte[]				buffer,
			int						size,
			ref int					usedSize,
			uint				    cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf	srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.unpack(ref srcBuf, cutVer);
			// Reported even when unpack returns an error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}





		/// <summary>
		/// Reads iNumb in place and returns the read call's error code if it fails.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(
			ref tsf4g_tdr_csharp.TdrReadBuf	srcBuf,
			uint				cutVer
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			/*unpack members*/
			iRet = srcBuf.readInt32(ref iNumb);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}





		public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref byte[]				buffer,
			int						size,
			ref int					usedSize,
			uint				    cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf		srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref tsf4g_tdr_csharp.TdrReadBuf	srcBuf,
			uint				cutVer
		)
		{	
			// This disableEndian call before reading iNumb is the only difference between load and
			// unpack here.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			/*load members*/
			iRet = srcBuf.readInt32(ref iNumb);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
			ref string				buffer,
			int						indent,
			char					separator				
		)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.visualize(ref destBuf, indent,  separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf	destBuf,
			int						indent,
			char					separator				
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Prints iNumb under the label [iNumb] using the {0:d} decimal format.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNumb]", "{0:d}", iNumb);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}


		public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			byte[]				buffer,
			int					size,
			ref uint			sizeInfo
		)
		{
			if (buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf	srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf	srcBuf,
			ref uint		sizeInfo
		)
		{
			// Always returns this error code, and sizeInfo is not touched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	}


}
