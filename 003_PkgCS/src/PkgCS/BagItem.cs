/*
 * Carries one bag entry as a type byte, a resource ID and a signed count, and moves it between the
 * object and TDR buffers. The byte[] overloads of pack, unpack and load check the caller's array,
 * wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those overloads clamp
 * cutVer and then handle bType, wResID and nCount in that order. load reads the same fields as
 * unpack after first calling disableEndian on the read buffer, visualize prints the three fields,
 * and getSizeInfo only returns an error code.
 */
namespace PkgCS
{
	public class BagItem: tsf4g_csharp_interface
	{
		public BagItem ()
		{
		} // ()

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// These three fields are written and read in this order: one unsigned byte, then an
		/// unsigned 16-bit and a signed 16-bit value.
		/// </summary>
		public byte bType;
		public ushort wResID;
		public short nCount;

		#region tsf4g_csharp_interface Members

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		} // construct

		/// <summary>
		/// A null or empty array, or a size larger than the array, gives
		/// TDR_ERR_ARG_BUF_NOT_ENOUGH; buffer and usedSize change only when packing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrWriteBuf writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack (ref writeBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = writeBuf.getBeginPtr ();
				usedSize = writeBuf.getUsedSize ();
			} // if

			return iRet;
		} // pack

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1,
			// inputs 0, 1 and 9 all end as 1, which passes the BASEVERSION check.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} // if

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			// Each write returns at its first failure, so a buffer that runs short can leave bType
			// written without the later fields.
			ret = destBuf.writeUInt8 (bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = destBuf.writeUInt16 (wResID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = destBuf.writeInt16 (nCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			return ret;
		} // pack

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref readBuf, cutVer);

			// usedSize is filled in whether or not unpack succeeded.
			usedSize = readBuf.getUsedSize ();

			return iRet;
		} // unpack

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			}

			// Fields are read in the order pack writes them; a failed read returns at once and
			// leaves the later fields holding their old values.
			ret = srcBuf.readUInt8 (ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readUInt16 (ref wResID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readInt16 (ref nCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			return ret;
		} // unpack

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref readBuf, cutVer);

			usedSize = readBuf.getUsedSize ();

			return iRet;
		} // load

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before the version check and the
			// reads; from here on the steps match unpack.
			srcBuf.disableEndian ();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} // if

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			ret = srcBuf.readUInt8 (ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readUInt16 (ref wResID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readInt16 (ref nCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			return ret;
		} // load

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf tempBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref tempBuf, indent, separator);

			buffer = tempBuf.getVisualBuf ();

			return iRet;
		} // visualize

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// bType shows as two hex digits after 0x, so 10 prints as 0x0a, while wResID and
			// nCount print as decimals.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wResID]", "{0:d}", wResID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nCount]", "{0:d}", nCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			return ret;

		} // visualize

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			// The array is only checked and wrapped here; the result comes entirely from the
			// overload below.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (readBuf, ref sizeInfo);

			return iRet;
		} // getSizeInfo

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this code without reading srcBuf, leaving sizeInfo unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
		} // getSizeInfo

		#endregion

	}
} // namespace PkgCS
