/*
 * Holds an ItemBaseInfo plus a 16-bit wHasBuyNum and moves them to and from TDR buffers, with
 * stBaseInfo first and wHasBuyNum second. The byte[] overloads wrap the array in a read or write
 * buffer and call the buffer overloads. Those clamp the cut version, delegate stBaseInfo to the
 * ItemBaseInfo method of the same name, then handle wHasBuyNum. MarketOneInfo calls the buffer
 * overloads once per slot on its own buffer and cut version, so the order here fixes each slot's
 * bytes inside that parent layout.
 */
namespace PkgCS {
	using System;
	using tsf4g_tdr_csharp;
	public class MarketOneItemInfo:tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public   ItemBaseInfo stBaseInfo;
		public   System.UInt16 wHasBuyNum;
		public MarketOneItemInfo() {
			// stBaseInfo is created here so pack, unpack, load and visualize can call into it
			// without a null check.
			stBaseInfo = new ItemBaseInfo();
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			if (null == buffer || 
				0 == buffer.GetLength(0) ||
				size > buffer.GetLength(0)) {
			   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF;
			}
			else {
				tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
				// buffer and usedSize are updated only when pack succeeds. On failure, the
				// caller's values are kept.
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
			// A cutVer of 0, or any value above 1, becomes 1. Because BASEVERSION is also 1, the
			// too-low branch is not reached.
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_LOW;
			}

			// The nested record goes first and wHasBuyNum's two bytes follow it. If stBaseInfo
			// fails, the method returns before wHasBuyNum is written.
			iRet = stBaseInfo.pack(ref destBuf, cutVer);
			if (0 != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt16(wHasBuyNum);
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
				// usedSize is set whether unpack succeeded or failed.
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

			// This reads in the same order pack writes. A failure inside stBaseInfo returns with
			// wHasBuyNum left as it was.
			iRet = stBaseInfo.unpack(ref srcBuf, cutVer);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt16(ref wHasBuyNum);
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
			// disableEndian runs before the version check, so it has been applied to srcBuf even
			// if load returns early.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			if (0 == cutVer || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_LOW;
			}

			iRet = stBaseInfo.load(ref srcBuf, cutVer);
			if (0 != iRet) {
				return iRet;
			}


			iRet = srcBuf.readUInt16(ref wHasBuyNum);
			if (0 != iRet) {
				return iRet;
			}


			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref string buffer,
																int indent,
																char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;

		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref TdrVisualBuf destBuf,
																int indent,
																char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SUCCESS;
			// The [stBaseInfo] label goes out first, then the nested fields. A negative indent is
			// passed down unchanged, and any other indent is raised by one, so 0 becomes 1.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseInfo]", true);
			if( 0 != iRet ){
				return iRet;
			}
			if ( indent < 0 ) {
				iRet = stBaseInfo.visualize(ref destBuf, indent, separator);
			}
			else {
				iRet = stBaseInfo.visualize(ref destBuf, (indent + 1), separator);
			}
			if( 0 != iRet ){
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHasBuyNum]", "{0:d}", wHasBuyNum);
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
		/// This overload returns TDR_ERR_UNSUPPORT without reading srcBuf or setting sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT;
		}
	};
};
