/*
 * Carries a signed 16-bit result code followed by a nested TroopsDataDetail, and moves them
 * between a TDR buffer and the object. pack, unpack and load write or read nResult first, then
 * hand the same buffer and the clamped cutVer to the nested object's method of the same name, so
 * the nested bytes follow the two result bytes directly. visualize prints nResult, a header line
 * for the nested object and then the nested fields one indent level deeper. The byte-array
 * overloads only validate the array and wrap it in a reader or writer.
 */
namespace PkgCS
{
	using System;
	using tsf4g_tdr_csharp;
	using PkgCS;

	public class CSGetTroopsByMyselfRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Creates the nested object here so every pack, unpack, load and visualize call can
		/// delegate to it without a null check; construct does not create it.
		/// </summary>
		public CSGetTroopsByMyselfRes()
		{
			stTroopsDataDetail = new TroopsDataDetail();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			return Ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A size bigger than the array, or an empty array, is rejected before a writer is
			// built.
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.pack(ref dstBuf, cutVer);

			if (Ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The writer's start and used size are copied back only on success, so a failed
				// pack leaves usedSize as the caller set it.
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}

			return Ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 is treated as the current version; with both constants at 1, any input
			// ends up as 1 before the BASEVERSION test.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = destBuf.writeInt16(this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			// The clamped cutVer, not the caller's value, is what the nested object receives.
			Ret = this.stTroopsDataDetail.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.unpack(ref destBuf, cutVer);

			// Set even after a failed read, so it tells how many bytes were consumed before the
			// error.
			usedSize = destBuf.getUsedSize();
			return Ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Reading must keep the pack order: 2 bytes of nResult, then the nested object.
			Ret = srcBuf.readInt16(ref this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			Ret = this.stTroopsDataDetail.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.load(ref destBuf, cutVer);

			usedSize = destBuf.getUsedSize();
			return Ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The nested load below receives this same reader, after disableEndian has been called
			// on it.
			srcBuf.disableEndian();

			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = srcBuf.readInt16(ref this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			Ret = this.stTroopsDataDetail.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType Ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return Ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			// Prints only the nested field's name as a header before its contents.
			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTroopsDataDetail]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			// A negative indent is passed through unchanged; otherwise the nested lines go one
			// level deeper, e.g. indent 2 becomes 3.
			if (0 > indent)
			{
				Ret = this.stTroopsDataDetail.visualize(ref destBuf, indent, separator);
			}
			else
			{
				Ret = this.stTroopsDataDetail.visualize(ref destBuf, indent+1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always this error, so the wrapper above returns either the parameter error or this
			// code.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Version bounds used by the cutVer clamp in pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// >>meta: var=nResult;type=INT16;
		public Int16 nResult;
		// <<meta: var=stTroopsDataDetail;type=TroopsDataDetail;
		public TroopsDataDetail stTroopsDataDetail;
	}
}
