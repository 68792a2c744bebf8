/*
 * Holds a first-recharge record of a 32-bit upper bound and a one-byte count, and moves it between
 * objects and byte buffers through the tsf4g_tdr_csharp readers and writers. Each byte-array
 * overload checks the array, wraps it in a buffer and calls the matching buffer overload, which
 * writes or reads the two fields in declaration order. Bad input is reported as
 * TDR_ERR_INVALID_PARAMETER and a low version as TDR_ERR_VERSION_MISMATCH, which are not the codes
 * FindRankMatchRes returns for the same cases.
 */
namespace PkgCS
{
//------------------------------------------------FirstRecharge----------------------------------------------------------
	public class FirstRecharge : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Serialized first as a 32-bit value and printed in decimal.
		/// </summary>
		public uint    dwPresentUperBound;
		/// <summary>
		/// Serialized as a single byte straight after dwPresentUperBound, giving a fixed five-byte
		/// record, and printed in hex.
		/// </summary>
		public byte    bPresentTimes;

		/// <summary>
		/// No field needs setting up, so this only reports success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past its end, is rejected before a write buffer is
			// built.
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			// The output parameters are updated only when packing succeeded.
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr() ;
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above 1 is treated as 1; since BASEVERSION is also 1, the mismatch
			// return is not reached with these constants.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// The field order here must match unpack and load, or records read back with their
			// fields mixed up.
			ret = destBuf.writeUInt32(this.dwPresentUperBound);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt8(this.bPresentTimes);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// If this first read fails the method returns at once, and bPresentTimes keeps its
			// previous value.
			ret = srcBuf.readUInt32(ref this.dwPresentUperBound);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt8(ref this.bPresentTimes);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//加载是读本地文件，不需检测网络字节序
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference from unpack; the fields are read in the same order.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			ret = srcBuf.readUInt32(ref this.dwPresentUperBound);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt8(ref this.bPresentTimes);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// The bound prints in decimal and the count as two hex digits, so a count of 10
			// appears as 0x0a.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPresentUperBound]", "{0:d}", this.dwPresentUperBound);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPresentTimes]", "0x{0:x2}", this.bPresentTimes);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			// This always yields the error returned by the overload below.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_DIFFER_SIZEINFO_WITH_METALIB, leaving sizeInfo untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DIFFER_SIZEINFO_WITH_METALIB;
		}

	}
}
