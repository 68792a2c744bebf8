/*
 * Holds one market's state and moves it between this object and TDR buffers in a fixed field
 * order: eight scalar fields, the item count, up to 20 MarketOneItemInfo entries, then two
 * trailing fields. The byte[] overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those clamp the cut version, move the
 * fields in order and return the first nonzero result. Each item entry is handled by the
 * MarketOneItemInfo method of the same name, on the same buffer and cut version. pack and unpack
 * move only dwItemCount entries, while load reads all 20 slots.
 */
namespace PkgCS {
	using System;
	using tsf4g_tdr_csharp;
	public class MarketOneInfo:tsf4g_csharp_interface {
		/// <summary>
		/// These are the lowest and highest cut versions the methods accept. With both at 1, every
		/// cut version is clamped to 1 before any field is moved.
		/// </summary>
		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public   System.UInt32 dwMarketID;
		public   System.UInt32 dwMarketVersion;
		public   System.Byte bActiveState;
		public   System.UInt32 dwActiveBeginTime;
		public   System.UInt32 dwActiveUseRuleID;
		public   System.UInt32 dwManulRefreshTime;
		public   System.UInt32 dwManulRefreshNum;
		public   System.UInt32 dwAutoRefreshTime;
		/// <summary>
		/// This is the number of astItemInfoList entries that pack, unpack and visualize use. They
		/// reject any value above 20 with TDR_ERR_ARR_GREAT_HIGH_BOUND.
		/// </summary>
		public   System.UInt32 dwItemCount;
		/// <summary>
		/// The array has a fixed 20 slots. pack and unpack skip entries past dwItemCount, and
		/// unpack leaves those entries holding whatever they held before.
		/// </summary>
		public   MarketOneItemInfo[] astItemInfoList;
		public   System.UInt32 dwActRuleData_StageScore;
		public   System.Byte bIsOnceActive;
		public MarketOneInfo() {
			// Every slot gets an object here so the index loops in pack, unpack and load can call
			// into slots 0 to 19 without null checks.
			astItemInfoList = new MarketOneItemInfo[20];
			for (int i = 0 ; i < 20 ; i++) {
				astItemInfoList[i] = new MarketOneItemInfo();
			}
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			// A null or empty array fails before any buffer is built, and so does a size larger
			// than the array. A smaller size is passed on to TdrWriteBuf as given.
			if (null == buffer || 
				0 == buffer.GetLength(0) ||
				size > buffer.GetLength(0)) {
			   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF;
			}
			else {
				tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
				// buffer is reassigned and usedSize is set only on success. After any error, both
				// out parameters keep the caller's values.
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
					buffer = srcBuf.getBeginPtr();
					usedSize = srcBuf.getUsedSize();
				}
				return iRet;
			}
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref TdrWriteBuf destBuf,
															uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			// A cutVer of 0 means the newest version, and any value above CURRVERSION is lowered
			// to it, so 0 becomes 1 and 5 becomes 1. With both constants at 1, the check below is
			// not reached.
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_LOW;
			}

			iRet = destBuf.writeUInt32(dwMarketID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwMarketVersion);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt8(bActiveState);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwActiveBeginTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwActiveUseRuleID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwManulRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwManulRefreshNum);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt32(dwAutoRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			// The count goes out before its bound check. If the count is 21 or more, the error
			// comes back with the count already in destBuf and no items after it.
			iRet = destBuf.writeUInt32(dwItemCount);
			if (0 != iRet) {
				return iRet;
			}

			if(dwItemCount > 20) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_GREAT_HIGH_BOUND;
			}

			// Only the first dwItemCount slots are written, each by MarketOneItemInfo.pack with
			// the same cutVer. With a count of 0, the record is 33 header bytes plus 5 trailing
			// bytes, 38 in all.
			for ( int i = 0; i < (long)dwItemCount; i++ ) {
				iRet = astItemInfoList[i].pack(ref destBuf, cutVer);
				if (0 != iRet) {
					return iRet;
				}
			}


			iRet = destBuf.writeUInt32(dwActRuleData_StageScore);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt8(bIsOnceActive);
			if (0 != iRet) {
				return iRet;
			}


			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			if (null == buffer || 
				0 == buffer.GetLength(0) ||
				size > buffer.GetLength(0)) {
			   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF;
			}
			else {
				tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				// usedSize is taken from the read buffer whether or not unpack succeeded, unlike
				// pack.
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(	ref TdrReadBuf srcBuf,
															uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_LOW;
			}

			// Fields are read back in the same order pack wrote them. Any field before a failing
			// read already holds its new value.
			iRet = srcBuf.readUInt32(ref dwMarketID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwMarketVersion);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bActiveState);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwActiveBeginTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwActiveUseRuleID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwManulRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwManulRefreshNum);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwAutoRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwItemCount);
			if (0 != iRet) {
				return iRet;
			}

			// dwItemCount already holds the value just read, so a rejected count of 25 stays in
			// the object, along with the header fields read before it.
			if(dwItemCount > 20) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_GREAT_HIGH_BOUND;
			}

			for ( int i = 0; i < (long)dwItemCount; i++ ) {
				iRet = astItemInfoList[i].unpack(ref srcBuf, cutVer);
				if (0 != iRet) {
					return iRet;
				}
			}


			iRet = srcBuf.readUInt32(ref dwActRuleData_StageScore);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bIsOnceActive);
			if (0 != iRet) {
				return iRet;
			}


			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			if (null == buffer || 
				0 == buffer.GetLength(0) ||
				size > buffer.GetLength(0)) {
			   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF;
			}
			else {
				tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(	ref TdrReadBuf srcBuf,
															uint cutVer) {
			// disableEndian is called before the version check, so it has already been applied to
			// srcBuf even when load returns early.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_LOW;
			}

			iRet = srcBuf.readUInt32(ref dwMarketID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwMarketVersion);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bActiveState);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwActiveBeginTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwActiveUseRuleID);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwManulRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwManulRefreshNum);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwAutoRefreshTime);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwItemCount);
			if (0 != iRet) {
				return iRet;
			}


			// Unlike unpack, load reads all 20 slots in order whatever dwItemCount holds, so its
			// input carries a record for every slot.
			for ( int i = 0; i < (20); i++ ) {
				iRet = astItemInfoList[i].load(ref srcBuf, cutVer);
				if (0 != iRet) {
					return iRet;
				}
			}


			iRet = srcBuf.readUInt32(ref dwActRuleData_StageScore);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bIsOnceActive);
			if (0 != iRet) {
				return iRet;
			}


			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref string buffer,
																int indent,
																char separator) {
			// A fresh TdrVisualBuf is filled by the overload below, and its text is returned in
			// buffer even when an error stopped printing partway.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;

		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref TdrVisualBuf destBuf,
																int indent,
																char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMarketID]", "{0:d}", dwMarketID);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMarketVersion]", "{0:d}", dwMarketVersion);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActiveState]", "0x{0:x2}", bActiveState);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActiveBeginTime]", "{0:d}", dwActiveBeginTime);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActiveUseRuleID]", "{0:d}", dwActiveUseRuleID);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwManulRefreshTime]", "{0:d}", dwManulRefreshTime);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwManulRefreshNum]", "{0:d}", dwManulRefreshNum);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAutoRefreshTime]", "{0:d}", dwAutoRefreshTime);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount]", "{0:d}", dwItemCount);
			if( 0 != iRet ){
				return iRet;
			}
			// The count has been printed before this check, so an out-of-range count still appears
			// in the output ahead of the error.
			if(dwItemCount > 20) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_GREAT_HIGH_BOUND;
			}
			for (int i = 0 ; (long)i <  dwItemCount; i++) {
				// The public array can be altered after construction, so null slots are skipped
				// and print nothing, not even their label.
				if (null == astItemInfoList[i]) {
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfoList]", i, true);
				if( 0 != iRet ){
					return iRet;
				}
				// A negative indent is passed down unchanged. Otherwise nested items print one
				// level deeper, so indent 2 gives each item indent 3.
				if ( indent < 0 ) {
					iRet = astItemInfoList[i].visualize(ref destBuf, indent, separator);
				}
				else {
					iRet = astItemInfoList[i].visualize(ref destBuf, (indent + 1), separator);
				}
				if( 0 != iRet ){
					return iRet;
				}
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActRuleData_StageScore]", "{0:d}", dwActRuleData_StageScore);
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsOnceActive]", "0x{0:x2}", bIsOnceActive);
			if( 0 != iRet ){
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF;
			}
			else {
				tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
				return iRet;
			}
		}
		/// <summary>
		/// This overload returns TDR_ERR_UNSUPPORT without reading srcBuf, and sizeInfo is left
		/// unchanged. The byte[] overload returns the same result once its own checks pass.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT;
		}
	};
};
