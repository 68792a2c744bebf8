/*
 * Holds a count, bCnt, and a fixed pool of 20 HitEasyInfoData entries, and converts them to and
 * from TDR buffers or readable text. The byte-array overloads check the array and call the buffer
 * overloads. pack, unpack and visualize handle bCnt first and then only the first bCnt entries,
 * calling each entry's own method with the same cutVer. load reads bCnt and then all 20 entries,
 * whatever the count. getSizeInfo only returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	///<summary> CityHitEasyInfoNtf
	///</summary>
	public class CityHitEasyInfoNtf : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the number of entries in use in astHitEasyInfoData; pack, unpack and visualize
		/// reject any value above 20.
		/// </summary>
		public byte bCnt;
		///<summary>
		///@range 0,20
		///</summary>
		public HitEasyInfoData[] astHitEasyInfoData;

		public CityHitEasyInfoNtf()
		{
			// All 20 entries are created up front, so unpack and load fill astHitEasyInfoData[i]
			// in place without allocating anything.
			astHitEasyInfoData = new HitEasyInfoData[20];
			for (int i = 0; i < 20; i++)
			{
				astHitEasyInfoData[i] = new HitEasyInfoData();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			// A null or empty array, or a size larger than the array, is rejected before
			// TdrWriteBuf is created.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			// On success, buffer and usedSize describe the written data; on failure, usedSize
			// keeps its old value.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// bCnt is written before its range check. A bCnt above 20 therefore leaves the count
			// byte in destBuf and then fails with TDR_ERR_REFER_SURPASS_COUNT.
			iRet = destBuf.writeUInt8(this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (20 < this.bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Only the first bCnt entries are packed. For example, a bCnt of 3 writes the count
			// byte and then entries 0, 1 and 2; entries 3 to 19 are not written.
			for (int i = 0; i < this.bCnt; ++i)
			{
				iRet = astHitEasyInfoData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			// usedSize is set whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// This check runs before any entry is read, so a received count such as 25 fails
			// before the loop can index past the 20 slots.
			if (20 < this.bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Entries at index bCnt and above are not touched and keep the values they held
			// before.
			for (int i = 0; i < this.bCnt; ++i)
			{
				iRet = astHitEasyInfoData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian first, then reads bCnt, then reads all 20 entries. The
			// input must therefore hold all 20 entries, whatever the count, and bCnt is not
			// range-checked here.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			for (int i = 0; i < 20; ++i)
			{
				iRet = astHitEasyInfoData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			TdrVisualBuf destBuf = new TdrVisualBuf();

			iRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (20 < this.bCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			for (int i = 0; i < this.bCnt; ++i)
			{
				// Null slots are skipped; the constructor fills every slot, so this applies only
				// if an entry was later set to null.
				if (null == astHitEasyInfoData[i]) continue;

				// Prints an indexed header for the entry before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHitEasyInfoData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;

				// A negative indent is passed to the entries unchanged; otherwise each entry
				// prints one level deeper than bCnt.
				if (0 > indent)
					iRet = astHitEasyInfoData[i].visualize(ref destBuf, indent, separator);
				else
					iRet = astHitEasyInfoData[i].visualize(ref destBuf, indent + 1, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo
			// keeps its value.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
