/*
 * Serializes and deserializes a record holding two count-prefixed arrays, each capped at 25
 * entries: achievement leader data and per-player base info. Each of pack, unpack, load and
 * visualize has a byte-array or string wrapper that checks its input, builds a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf, and delegates to the buffer overload. The buffer overloads clamp
 * cutVer, then handle the fields in a fixed order, with each count as an int32 before its
 * elements, and stop at the first non-success code. The two counts are shared state: pack and
 * visualize rely on them, and unpack overwrites them from the stream.
 */
namespace PkgCS{
	/// <summary>
	/// CSAchievementLeader stub class.
	/// </summary>
	public class CSAchievementLeader: tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// pack, unpack and load replace a cutVer of 0 or above 209 with this value, so a caller
		/// passing 0 gets the full current layout.
		/// </summary>
		public static readonly uint CURRVERSION = 209;
		/// <summary>
		/// Number of leading entries of astAchievementLeaderData that pack writes and visualize
		/// prints. It must be 0 to 25 or those methods return an error, and unpack sets it from the
		/// stream.
		/// </summary>
		public int iAchievementLeaderDataCnt;
		public AchievementLeaderData[] astAchievementLeaderData;
		public int iLeaderCnt;
		public PlayerBaseInfo[] astPageInfo;
		/// <summary>
		/// Fills all 25 slots in both arrays, so the pack, unpack and load loops can call into
		/// element i without a null test.
		/// </summary>
		public CSAchievementLeader()
		{
			astAchievementLeaderData = new AchievementLeaderData[25];
			for (int i = 0; i < 25 ; ++i ) {
				astAchievementLeaderData[i] = new AchievementLeaderData();
			}
			astPageInfo = new PlayerBaseInfo[25];
			for (int i = 0; i < 25 ; ++i ) {
				astPageInfo[i] = new PlayerBaseInfo();
			}
		}

		/// <summary>
		/// Does no work and always reports success, because the constructor has already allocated
		/// every element.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// Packs into the caller's array after validating it. buffer and usedSize are written back
		/// only on success, so a failed pack leaves both as the caller passed them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref byte[]				buffer,
			int						size,
			ref int					usedSize,
			uint				cutVer
		)
		{
			// Rejects a null or empty array, or a size larger than the array, for example size 64
			// on a 32-byte array.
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



		/// <summary>
		/// Writes iAchievementLeaderDataCnt, its elements, iLeaderCnt and then its elements, in
		/// that order. unpack reads the same order.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf	destBuf,
			uint				cutVer
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Example: cutVer 0 or 500 becomes 209, while 150 passes through unchanged to every
			// nested pack call.
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			/*pack members*/
			iRet = destBuf.writeInt32(iAchievementLeaderDataCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The count is written before this range check, so a count of -1 or 26 has already put
			// an int32 into destBuf when the error is returned.
			if (0 > iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first count entries are written. With a count of 3, slots 3 to 24 add no
			// bytes.
			for (int i = 0; i < iAchievementLeaderDataCnt; ++i) {
				iRet = astAchievementLeaderData[i].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}


			/*pack members*/
			iRet = destBuf.writeInt32(iLeaderCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iLeaderCnt; ++i) {
				iRet = astPageInfo[i].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}



		/// <summary>
		/// usedSize is set from the read buffer whether or not unpack succeeded.
		/// </summary>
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
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}





		/// <summary>
		/// Reads the two counts and their elements in the order pack writes them, filling the
		/// existing element objects instead of creating new ones.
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
			iRet = srcBuf.readInt32(ref iAchievementLeaderDataCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The count field has already been overwritten here, so after a range error the object
			// keeps the out-of-range value.
			if (0 > iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries past the new count keep whatever they held before the call.
			for (int i = 0; i < iAchievementLeaderDataCnt; ++i) {
				iRet = astAchievementLeaderData[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}


			/*unpack members*/
			iRet = srcBuf.readInt32(ref iLeaderCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iLeaderCnt; ++i) {
				iRet = astPageInfo[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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

		/// <summary>
		/// Unlike unpack, this calls disableEndian on the buffer first. After each count it reads
		/// all 25 elements of the array, whatever that count says.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref tsf4g_tdr_csharp.TdrReadBuf	srcBuf,
			uint				cutVer
		)
		{	
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			/*load members*/
			iRet = srcBuf.readInt32(ref iAchievementLeaderDataCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Fixed 25 iterations: a count of 2 still consumes 25 elements from the stream, and
			// the count is not range-checked here.
			for (int i = 0; i < 25; ++i) {
				iRet = astAchievementLeaderData[i].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}



			/*load members*/
			iRet = srcBuf.readInt32(ref iLeaderCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			for (int i = 0; i < 25; ++i) {
				iRet = astPageInfo[i].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// The text is copied out even when an error is returned, so the string holds whatever was
		/// printed before the failure.
		/// </summary>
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

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAchievementLeaderDataCnt]", "{0:d}", iAchievementLeaderDataCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The count is printed before this check, so an out-of-range value appears in the
			// output ahead of the error.
			if (0 > iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iAchievementLeaderDataCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iAchievementLeaderDataCnt; ++i) {
				// A null slot is skipped without printing its index heading.
				if (null == astAchievementLeaderData[i]) {
					continue;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAchievementLeaderData]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// A negative indent is passed to children unchanged. Otherwise each nesting level
				// adds one.
				if (0 > indent) {
					iRet = astAchievementLeaderData[i].visualize(ref destBuf , indent, separator);
				} else {
					iRet = astAchievementLeaderData[i].visualize(ref destBuf , indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeaderCnt]", "{0:d}", iLeaderCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}else if (25 < iLeaderCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iLeaderCnt; ++i) {
				if (null == astPageInfo[i]) {
					continue;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPageInfo]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				if (0 > indent) {
					iRet = astPageInfo[i].visualize(ref destBuf , indent, separator);
				} else {
					iRet = astPageInfo[i].visualize(ref destBuf , indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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
			// Always returns this error code, without reading srcBuf or setting sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	}


}
