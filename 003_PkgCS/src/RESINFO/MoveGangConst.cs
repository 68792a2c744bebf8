/*
 * Holds four unsigned integer fields and converts them to and from bytes in one fixed order, and
 * can also render them as text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands it to the buffer overload of the same name. That overload
 * settles the cut version, then writes or reads wMoveCnt, dwItemID, dwItemNum and dwDiammondNum in
 * turn, stopping at the first error. pack, unpack and load must keep this same field order, or
 * data written by one is misread by the others.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	// RESINFO.MoveGangConst
	public class MoveGangConst : tsf4g_csharp_interface {

		/// <summary>
		/// Public fields: pack writes them, and unpack or load overwrite them.
		/// </summary>
		public ushort wMoveCnt;
		public uint dwItemID;
		public uint dwItemNum;
		public uint dwDiammondNum;

		public MoveGangConst(){
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;


		/// <summary>
		/// Returns no error and leaves every field unchanged.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer is
			// created.
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			// The caller's array is replaced with the write buffer's start, and usedSize is set,
			// only on success; after a failure both keep their old values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION. With both
			// constants at 1, any input ends up as 1, so the check below only rejects something
			// once BASEVERSION is raised.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			// Writing stops at the first failed field, so the buffer may hold only the leading
			// fields.
			ret = destBuf.writeUInt16(this.wMoveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt32(this.dwItemID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt32(this.dwItemNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt32(this.dwDiammondNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack failed, which reports how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			// A failure partway leaves the earlier fields already overwritten and the later ones
			// unchanged.
			ret = srcBuf.readUInt16(ref this.wMoveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwItemID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwItemNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwDiammondNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this disableEndian call on the buffer, load reads exactly like unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			ret = srcBuf.readUInt16(ref this.wMoveCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwItemID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwItemNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwDiammondNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrVisualBuf destBuf = new TdrVisualBuf();
			ret = this.visualize(ref destBuf, indent, separator);
			// The text built so far goes to the caller even if a field failed to print.
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			// Each field is printed with a bracketed name label and the "{0:d}" format, in the
			// same order used by pack.
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wMoveCnt]", "{0:d}", new object[]{wMoveCnt});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwItemID]", "{0:d}", new object[]{dwItemID});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", new object[]{dwItemNum});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwDiammondNum]", "{0:d}", new object[]{dwDiammondNum});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_NOT_SPECIALED_IN_META whatever the input, and leaves sizeInfo
			// unchanged.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_NOT_SPECIALED_IN_META;

			return ret;
		}

	}
	// RESINFO.MoveGangConst
}
