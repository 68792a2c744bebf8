/*
 * Declares the operations a tdr-generated type offers: construct, pack, unpack, load, visualize
 * and getSizeInfo. Each of them returns a TdrError.ErrorType.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public interface tsf4g_csharp_interface
	{
		TdrError.ErrorType construct();

		/// <summary>
		/// Each operation comes as a pair of overloads. One works on a raw byte array with its size
		/// and a ref usedSize, the other on a tdr buffer object. Of all the operations, only pack,
		/// unpack and load take cutVer.
		/// </summary>
		TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);

		TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);

		TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);

		TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
		TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);

		/// <summary>
		/// Unlike unpack and load, both getSizeInfo overloads take their input by value rather than
		/// by ref, and they return the result through sizeInfo.
		/// </summary>
		TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
		TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
	}
}
