/*
 * Repeats the PkgCS tsf4g_csharp_interface member for member inside RESINFO. The two are distinct
 * interface types, so implementing one does not implement the other.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public interface tsf4g_csharp_interface
	{
		TdrError.ErrorType construct();

		/// <summary>
		/// Byte-array overloads report how much of the buffer was consumed or written through
		/// usedSize. The buffer-object overloads take a TdrWriteBuf, TdrReadBuf or TdrVisualBuf
		/// instead, and cutVer goes only to pack, unpack and load.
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
		/// Both getSizeInfo overloads read their source by value and place their result in
		/// sizeInfo.
		/// </summary>
		TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
		TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
	}
}
