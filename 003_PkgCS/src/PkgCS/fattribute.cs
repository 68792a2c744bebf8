/*
 * Defines the record type that carries up to ten CSAttrdata entries plus a live-entry count, and
 * converts it between objects, byte buffers and readable text. Each byte[]-based public entry
 * point checks its arguments, wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and
 * delegates to an overload that works on that buffer. In those overloads iCount decides how many
 * slots of astValue are written, read or printed, and each element is processed by calling the
 * same method on it. pack and unpack share one layout: the 32-bit count, then that many elements.
 * load instead turns off endian handling and reads all ten slots.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Instances are mutable and reused: unpack and load overwrite iCount and the elements in place
	/// rather than creating new objects.
	/// </summary>
	public class fattribute : tsf4g_csharp_interface
	{
		/// <summary>
		/// Every pack, unpack and load overload first maps a cutVer of 0, or one above CURRVERSION,
		/// to CURRVERSION and then rejects any value below BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of leading astValue slots in use; pack, unpack and visualize accept only 0
		/// through 10 and touch only slots below this value.
		/// </summary>
		public int		iCount;
		public CSAttrdata[]		astValue;

		/// <summary>
		/// All ten slots are allocated up front, so any later code can index up to astValue[9]
		/// without meeting a null entry.
		/// </summary>
		public fattribute()
		{
			this.astValue = new CSAttrdata[10];
			for (int i=0; i<10; i++) {
			 	this.astValue[i] = new CSAttrdata();
			}
		} // constructor

		/**
		 * 初始化结构体本身
		 * @return: TdrError::ErrorType: TDR_NO_ERROR表示成功，否则是错误码
		 */
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Resets the count before the elements, so a construct call that fails partway still
			// leaves iCount at zero.
			iCount = 0;
			// Visits all ten slots, not just the first iCount, and stops at the first element that
			// reports an error.
			for (int i=0; i<10; ++i) {
				iRet = astValue[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		} // construct

		/**
		 * <p>Description: 将fattribute主机信息（HOST）打包成网络信息(NET) </p>
		 * @param: buffer: buffer数组，是待pack的数据来源数据
		 * @param:size: 表示本次pack的数据空间最大值
		 * @param:usedSize： 返回值，表示本次pack实际消耗的字节数
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; size then caps how
			// many bytes the write buffer may use.
			if ( null == buffer || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; after a failure the caller's values
			// are left as they were.
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		} // pack

		/**
		 * <p>Description: 将fattribute主机信息（HOST）打包成网络信息(NET) </p>
		 * @param: destBuf: TdrWriteBuf缓冲区
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 7 becomes 1 (CURRVERSION), and a cutVer of 1 is kept.
			if(cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_DEPENDON;
			}

			// The count is written first. When it is below 0 or above 10, the checks below return
			// before any element is written.
			iRet = destBuf.writeInt32(iCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > iCount) {

				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_INVALID_REFER_VALUE;
			}

			if (10 < iCount) {

				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_OVERFLOW_ERROR;
			}

			// Elements are written in index order, each with the cutVer that was already
			// normalized, so nested records see the same version.
			for (int i=0; i<iCount; ++i) {
				iRet = astValue[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			return iRet;
		} // pack

		/**
		 * <p>Description: 将fattribute网络信息(NET)解包成主机（HOST）信息  </p>
		 * @param: buffer: buffer数组，是待unpack的数据来源数据
		 * @param:size: 表示本次pack的数据空间最大值
		 * @param:usedSize：  表示成功pack过的数据空间大小
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it shows how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		} // unpack

		/**
		 * <p>Description: fattribute网络信息(NET)解包成主机（HOST）信息  </p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_DEPENDON;
			}

			// iCount is overwritten as soon as it is read, even if the range check below then
			// rejects it.
			iRet = srcBuf.readInt32(ref iCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > iCount) {

				return TdrError.ErrorType.TDR_ERR_READ_ARRARY_INVALID_REFER_VALUE;
			}

			if (10 < iCount) {

				return TdrError.ErrorType.TDR_ERR_READ_ARRAY_OVERFLOW_ERROR;
			}

			// Only the first iCount slots are refilled; higher slots keep whatever they held
			// before.
			for (int i=0; i<iCount; ++i) {
				iRet = astValue[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			return iRet;
		} // unpack

		/**
		 * <p>Description: 装载fattribute主机信息（HOST）并将其sort成网络序列(NET）  </p>
		 * @param: buffer: buffer数组，是待加载的数据来源数据
		 * @param:size: 表示本次load的数据空间最大值
		 * @param:usedSize：返回值，表示本次load用掉的buffer空间量
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		} // load

		/**
		 * <p>Description： 装载fattribute主机信息（HOST）并将其sort成网络序列(NET）  </p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			{
				// Endian handling is turned off before any read. This, and the fixed element
				// count, are the ways load differs from unpack.
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if(cutVer == 0 || CURRVERSION < cutVer) {
					cutVer = CURRVERSION;
				}

				if(BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_INVALID_DEPENDON;
				}

				// iCount is read but does not limit the loop below, so the layout always holds one
				// count and ten elements.
				iRet = srcBuf.readInt32(ref iCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				for (int i=0; i<10; ++i) {
					iRet = astValue[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				}
				
				return iRet;
			}
		} // load

        /**
         * <p>Description: TDR元数据可视化输出函数</p>
         * @param: buffer: 待输出到的字符串缓冲区
         * @param: indent: 缩进
         * @param: separator: 分隔符
         * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
         */
        public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
        {                
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent , separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        } // visualize

        /**
         * <p>Description: TDR元数据可视化输出函数</p>
         * @param: destBuf: 待输出到的缓冲区
         * @param: indent: 缩进
         * @param: separator: 分隔符
         * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
         */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed before the range check, so a rejected value still appears in
			// the output.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (0 > iCount) {
				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_INVALID_REFER_VALUE;
			}

			if (10 < iCount) {
				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_OVERFLOW_ERROR;
			}

			for (int i=0; i<iCount; ++i) {
				// Null slots are skipped without printing their index header.
				if(null == astValue[i])
					continue;

				// Prints an "[astValue]" header that carries the slot index i before the element's
				// own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astValue]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// A negative indent is passed on unchanged; otherwise elements nest one level
				// deeper, e.g. indent 2 prints them at 3.
				if (0 > indent) {
					iRet = astValue[i].visualize(ref destBuf, indent, separator);
				} else {
					iRet = astValue[i].visualize(ref destBuf, indent+1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			return iRet;
		} // visualize


		/**
		 * <p>Description: 得到fattribute在buffer中的实际大小</p>
		 * @param: buffer: 数据来源缓冲区
		 * @param: size:buff大小
		 * @param: sizeInfo:数据结果会填到这里
		 * @return: 错误码信息
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			// The result comes from the TdrReadBuf overload, which returns a not-supported code.
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		} // getSizeInfo

		/**
		 * <p>Description: 得到fattribute在buffer中的实际大小，不支持</p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: sizeInfo:数据结果会填到这里
		 * @return: 错误码信息
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns the not-supported code on every call and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_DATA_TYPE;
		} // getSizeInfo
	} // class	
}
