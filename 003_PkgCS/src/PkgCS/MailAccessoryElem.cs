/*
 * Serializes a record of seven Int32 accessory fields to and from byte buffers through the TDR
 * read and write buffers, and renders it as text. Each byte-array entry point checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and then calls the overload of the same name that takes
 * that buffer. The buffer overloads first settle the version: a cutVer of 0 or above CURRVERSION
 * becomes CURRVERSION. The last two fields are written or read only when cutVer reaches their
 * VERSION_ constant. pack, unpack and load handle the fields in one fixed order, and that order is
 * the byte layout.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
/// <summary>
/// The public fields are the whole state. All seven default to 0, and there is no constructor, so
/// construct has nothing to set up.
/// </summary>
public class MailAccessoryElem  : tsf4g_csharp_interface
{
	public	int  iAccessoryType;
	public	int  iAccessorySubType;
	public	int  iAccessoryId;
	public	int  iAccessoryCount;
	public	int  iFetchTag;
	/// <summary>
	/// Carried only when cutVer is at least VERSION_iAccessoryParm1 (13); a stream for an older
	/// version leaves it out.
	/// </summary>
	public	int  iAccessoryParm1;
	public	int  iAccessoryParm2;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before writing anything. On
	/// success the array reference is replaced by the write buffer's begin pointer and usedSize
	/// gets its used size. On failure usedSize keeps whatever the caller passed.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: a cutVer of 0 or 20 both become 13, so every field is handled; a cutVer of 12
		// stays 12.
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

			iRet = destBuf.writeInt32(iAccessoryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32(iAccessorySubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32(iAccessoryId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32(iAccessoryCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32(iFetchTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			// With cutVer 12 this test fails (12 < 13), so only the first five fields are written
			// and the output is shorter than a version-13 one.
			if (VERSION_iAccessoryParm1 <= cutVer) {
				iRet = destBuf.writeInt32(iAccessoryParm1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}

			if (VERSION_iAccessoryParm2 <= cutVer) {
				iRet = destBuf.writeInt32(iAccessoryParm2);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		// usedSize is assigned whether or not unpack succeeded, unlike pack, which sets it only on
		// success.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

			iRet = srcBuf.readInt32( ref iAccessoryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessorySubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessoryId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessoryCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iFetchTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			if (VERSION_iAccessoryParm1 <= cutVer) {
				iRet = srcBuf.readInt32( ref iAccessoryParm1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}
			else
			{
				// A version too old to carry this field yields 0 rather than whatever value the
				// object held before the call.
				iAccessoryParm1 = 0;
			}

			if (VERSION_iAccessoryParm2 <= cutVer) {
				iRet = srcBuf.readInt32( ref iAccessoryParm2);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}
			else
			{
				iAccessoryParm2 = 0;
			}

		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) {
		// load differs from unpack only in this call, which is made on the read buffer before any
		// field is read. The version handling and field steps that follow match unpack step for
		// step.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

			iRet = srcBuf.readInt32( ref iAccessoryType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessorySubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessoryId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iAccessoryCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iFetchTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			if (VERSION_iAccessoryParm1 <= cutVer) {
				iRet = srcBuf.readInt32( ref iAccessoryParm1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}
			else
			{
				iAccessoryParm1 = 0;
			}

			if (VERSION_iAccessoryParm2 <= cutVer) {
				iRet = srcBuf.readInt32( ref iAccessoryParm2);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			}
			else
			{
				iAccessoryParm2 = 0;
			}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {

		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints every field in declaration order in decimal, including the two version-gated fields.
	/// Those two show 0 after an unpack at a version that left them out.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessoryType]", "{0:d}", (iAccessoryType));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessorySubType]", "{0:d}", (iAccessorySubType));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessoryId]", "{0:d}", (iAccessoryId));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessoryCount]", "{0:d}", (iAccessoryCount));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFetchTag]", "{0:d}", (iFetchTag));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessoryParm1]", "{0:d}", (iAccessoryParm1));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccessoryParm2]", "{0:d}", (iAccessoryParm2));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);

		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_NO_USE_FUNCTION and leaves sizeInfo unchanged, so the byte-array
	/// overload only adds its buffer checks in front of this result.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
	{

		return TdrError.ErrorType.TDR_ERR_NO_USE_FUNCTION;
	}
		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)13);
		/// <summary>
		/// Both optional fields share version 13, which equals CURRVERSION, so the default cutVer
		/// of 0 includes them.
		/// </summary>
		public static readonly uint VERSION_iAccessoryParm1 = ((uint)13);
		public static readonly uint VERSION_iAccessoryParm2 = ((uint)13);
};

}
