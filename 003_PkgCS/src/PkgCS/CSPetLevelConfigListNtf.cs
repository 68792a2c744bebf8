/*
 * Serializes a paged list of pet level configuration entries. The message holds a page byte, a
 * total count, a current count, and up to 50 PetLevelConfigInfo entries that serialize themselves.
 * pack and unpack handle the three header fields and then only the first wCurCount entries,
 * rejecting a current count above 50. load reads the headers and then all 50 slots in a fixed
 * layout, after disabling endian handling on the reader. Bad arguments here give
 * TDR_ERR_INVALID_PARAMETER, and a cutVer below BASEVERSION gives TDR_ERR_INVALID_DEPENDON.
 * visualize prints the headers and then each counted entry one indent level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSPetLevelConfigListNtf : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Page number carried as a single byte. The code passes it through without checking it
		/// against either count.
		/// </summary>
		public byte		bCurPage;
		/// <summary>
		/// Total count sent alongside the page. Nothing here compares it with wCurCount or with the
		/// 50-slot array.
		/// </summary>
		public ushort		wTotalCount;
		public ushort		wCurCount;	/** 当前配置个数 */
		/// <summary>
		/// Fixed 50-slot array; only indexes below wCurCount are packed, unpacked or printed.
		/// </summary>
		public PetLevelConfigInfo[]		astPetLevelList;

		public CSPetLevelConfigListNtf()
		{
			// All 50 entries exist from construction, so unpack and load fill existing objects.
			astPetLevelList = new PetLevelConfigInfo[50];
			for (int i=0; i<50; i++) {
				astPetLevelList[i] = new PetLevelConfigInfo();
			}
		} // constructor

		/**
		 * 初始化结构体本身
		 * @return: TdrError::ErrorType: TDR_NO_ERROR表示成功，否则是错误码
		 */
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
		} // construct

		/**
		 * <p>Description: 将CSPetLevelConfigListNtf主机信息（HOST）打包成网络信息(NET) </p>
		 * @param: buffer: buffer数组，是待pack的数据来源数据
		 * @param:size: 表示本次pack的数据空间最大值
		 * @param:usedSize： 返回值，表示本次pack实际消耗的字节数
		 * @param: cutver: 表示版本控制字段，0表示无版本控制，大于0则打包该版本定义的数据，目前缺省传0
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or an oversized size, returns TDR_ERR_INVALID_PARAMETER
			// without changing buffer or usedSize.
			if ( null == buffer || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		} // pack

		/**
		 * <p>Description: 将CSPetLevelConfigListNtf主机信息（HOST）打包成网络信息(NET) </p>
		 * @param: destBuf: TdrWriteBuf缓冲区
		 * @param: cutver: 表示版本控制字段，0表示无版本控制，大于0则打包该版本定义的数据
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// 0, or any value above CURRVERSION, becomes 1. With both versions at 1, the
			// BASEVERSION check that follows never triggers.
			if(cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_DEPENDON;
			}

			iRet = destBuf.writeUInt8(bCurPage);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt16(wTotalCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// wCurCount is written before its range check. A value of 51 therefore leaves all five
			// header bytes in destBuf when the overflow error returns.
			iRet = destBuf.writeUInt16(wCurCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (50 < wCurCount) {

				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_OVERFLOW_ERROR;
			}

			// Entries 0 to wCurCount-1 are packed in order. With wCurCount 0, only the five header
			// bytes are written.
			for (int i=0; i<wCurCount; ++i) {
				iRet = astPetLevelList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			return iRet;
		} // pack

		/**
		 * <p>Description: 将CSPetLevelConfigListNtf网络信息(NET)解包成主机（HOST）信息  </p>
		 * @param: buffer: buffer数组，是待unpack的数据来源数据
		 * @param: size: 表示本次pack的数据空间最大值
		 * @param: usedSize：  表示成功pack过的数据空间大小
		 * @param: cutver: 表示版本控制字段，0表示无版本控制，大于0则打包该版本定义的数据
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is updated even on failure, showing how many bytes were consumed before the
			// error.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		} // unpack

		/**
		 * <p>Description: CSPetLevelConfigListNtf网络信息(NET)解包成主机（HOST）信息  </p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: cutver: 表示版本控制字段，0表示无版本控制，大于0则打包该版本定义的数据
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

			iRet = srcBuf.readUInt8(ref bCurPage);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wTotalCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wCurCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Stops before the loop, so a wire count such as 60 cannot index past slot 49.
			// wCurCount keeps the rejected value.
			if (50 < wCurCount) {

				return TdrError.ErrorType.TDR_ERR_READ_ARRAY_OVERFLOW_ERROR;
			}

			for (int i=0; i<wCurCount; ++i) {
				iRet = astPetLevelList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			
			return iRet;
		} // unpack

		/**
		 * <p>Description: 装载CSPetLevelConfigListNtf主机信息（HOST）并将其sort成网络序列(NET）  </p>
		 * @param: buffer: buffer数组，是待加载的数据来源数据
		 * @param: size: 表示本次load的数据空间最大值
		 * @param: usedSize：返回值，表示本次load用掉的buffer空间量
		 * @param:cutver: 表示版本控制字段，data_info.version如果等于版本控制字段值（一般都为0），则打包对应的成员，否则则将该字段放置成0值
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
		 * <p>Description： 装载CSPetLevelConfigListNtf主机信息（HOST）并将其sort成网络序列(NET）  </p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: cutver: 表示版本控制字段，0表示无版本控制，大于0则打包该版本定义的数据
		 * @return: 失败返回错误码信息，成功返回TDR_NO_ERROR
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			{
				// Called before the first read, so the setting covers the headers and every entry
				// that follows.
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if(cutVer == 0 || CURRVERSION < cutVer) {
					cutVer = CURRVERSION;
				}

				if(BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_INVALID_DEPENDON;
				}

				iRet = srcBuf.readUInt8(ref bCurPage);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				iRet = srcBuf.readUInt16(ref wTotalCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				iRet = srcBuf.readUInt16(ref wCurCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// All 50 slots are loaded whatever wCurCount holds, so the input must contain
				// every entry in load's layout. A short input fails after the earlier slots have
				// already been replaced.
				for (int i=0; i<50; ++i) {
					iRet = astPetLevelList[i].load(ref srcBuf, cutVer);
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurPage]", "0x{0:x2}", bCurPage);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalCount]", "{0:d}", wTotalCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCurCount]", "{0:d}", wCurCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The range check comes after the three headers are printed, so that text stays in
			// destBuf when wCurCount exceeds 50.
			if (50 < wCurCount) {
				return TdrError.ErrorType.TDR_ERR_WRITE_ARRARY_OVERFLOW_ERROR;
			}

			for (int i=0; i<wCurCount; ++i) {
				// Skips a slot that a caller set to null after construction.
				if(null == astPetLevelList[i])
					continue;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPetLevelList]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// A negative indent passes through unchanged. Otherwise each entry prints one
				// level deeper than its index header.
				if (0 > indent) {
					iRet = astPetLevelList[i].visualize(ref destBuf, indent, separator);
				} else {
					iRet = astPetLevelList[i].visualize(ref destBuf, indent+1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			return iRet;
		} // visualize


		/**
		 * <p>Description: 得到CSPetLevelConfigListNtf在buffer中的实际大小</p>
		 * @param: buffer: 数据来源缓冲区
		 * @param: size:buff大小
		 * @param: sizeInfo:数据结果会填到这里
		 * @return: 错误码信息
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Performs the same argument checks as pack, then hands off to the reader overload.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		} // getSizeInfo

		/**
		 * <p>Description: 得到CSPetLevelConfigListNtf在buffer中的实际大小，不支持</p>
		 * @param: srcBuf: TdrReadBuf缓冲区
		 * @param: sizeInfo:数据结果会填到这里
		 * @return: 错误码信息
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_NOT_SUPPORTED_DATA_TYPE, so both overloads fail for any
			// buffer that passes the checks.
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_DATA_TYPE;
		} // getSizeInfo
	} // class	
}
