/*
 * Holds an icon id and a count as two 32-bit fields and serializes them in that order through the
 * tsf4g_tdr_csharp buffers. The byte-array overloads check the array, wrap it and hand off to the
 * buffer overloads. pack, unpack and load each clamp cutVer, then handle dwIconId before dwCnt.
 * Errors are reported as TDR_ERR_INVALID_PARAMETER and TDR_ERR_VERSION_MISMATCH rather than the
 * codes FortModeData and GSPveBossCfg return.
 */
namespace PkgCS
{

	//------------------------------------------------GSIconConfig----------------------------------------------------------
	public class GSIconConfig : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Written first, so a packed record is eight bytes: dwIconId followed by dwCnt.
		/// </summary>
		public uint    dwIconId;
		public uint    dwCnt;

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
			// A null or empty array, or a size larger than the array, is rejected before a write
			// buffer is built.
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are replaced only when packing succeeded.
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

			// A cutVer of 0 or 3 is treated as 1, so the mismatch return below is not reached
			// while BASEVERSION is 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// The write order here must match the read order in unpack and load.
			ret = destBuf.writeUInt32(this.dwIconId);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt32(this.dwCnt);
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
			// usedSize is set even when unpacking fails.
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

			// If reading dwIconId fails the method returns before dwCnt is read, and dwCnt keeps
			// its previous value.
			ret = srcBuf.readUInt32(ref this.dwIconId);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwCnt);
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
			// Calling disableEndian is the only step that sets load apart from unpack; the fields
			// are read in the same order.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			ret = srcBuf.readUInt32(ref this.dwIconId);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwCnt);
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

			// Both fields print in decimal, so an icon id of 1001 appears as 1001 rather than as
			// hex.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIconId]", "{0:d}", this.dwIconId);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCnt]", "{0:d}", this.dwCnt);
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
