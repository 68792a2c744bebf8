/*
 * Carries a request whose only content is a nested StageSelectTowerData record, and converts it to
 * and from TDR byte buffers or a readable text dump. The byte[] overloads check the array and
 * size, wrap it in a read or write buffer, and call the buffer-based overloads. Those pass the
 * same buffer and the normalized cutVer on to the nested record's pack, unpack or load. The nested
 * record therefore defines the whole byte layout of this message.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSStageSaveSelTowerIdReq : tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public StageSelectTowerData stStageSelectTowerInfo ;
	/// <summary>
	/// Allocates the nested record up front because pack, unpack, load and visualize all call
	/// methods on it without a null check; assigning null to the field makes those calls throw.
	/// </summary>
	public CSStageSaveSelTowerIdReq(){
		stStageSelectTowerInfo = new StageSelectTowerData();
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}


	public TdrError.ErrorType pack(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// Only a successful pack writes back buffer and usedSize; a failure in the nested record
		// leaves usedSize as passed in.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
			buffer = destBuf.getBeginPtr();			
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(
				ref TdrWriteBuf destBuf,
				uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// With both versions at 1, any cutVer becomes 1 here; for example, 0 and 3 both end as 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// The normalized cutVer, 1 here, is passed down so the nested record packs at the same
		// version level.
		iRet = stStageSelectTowerInfo.pack(ref  destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType unpack(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(
				ref TdrReadBuf srcBuf,
				uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Reads into the instance the constructor allocated, advancing the same srcBuf that the
		// byte[] overload later asks for its used size.
		iRet = stStageSelectTowerInfo.unpack(ref  srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType load(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(
				ref TdrReadBuf srcBuf,
				uint cutVer) {
		// disableEndian is applied to the shared buffer before the nested load runs, so the nested
		// record reads with that setting already in place.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = stStageSelectTowerInfo.load(ref  srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(
				ref string buffer,
				int indent,
				char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(
				ref TdrVisualBuf destBuf,
				int  indent,
				char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the field label first; the nested record's fields follow it in the same destBuf.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStageSelectTowerInfo]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		// A negative indent is passed through unchanged; otherwise the nested fields go one level
		// deeper, so indent 2 becomes 3.
		if(0 > indent) {

			iRet = stStageSelectTowerInfo.visualize(ref destBuf, indent, separator);		
		}else {

			iRet = stStageSelectTowerInfo.visualize(ref destBuf, indent + 1, separator);		
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(
				byte[] buffer,
				int size,
				ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(
				TdrReadBuf srcBuf,
				ref uint sizeInfo) {
		// Always returns this code without touching sizeInfo, so a caller gets no size from this
		// message.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
