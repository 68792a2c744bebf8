/*
 * Serializes a ranking notification as a nested RankPage followed by three 32-bit integers:
 * iPageid, iRankType and iStageID, in that order. Each byte-array overload validates the array,
 * wraps it in a TDR buffer and calls the buffer overload. pack, unpack and load clamp the cut
 * version into 1..209, pass it down to RankPage, and then handle the integers, returning at the
 * first error. The field order is repeated in pack, unpack, load and visualize, so changing it in
 * one place means changing it in all four.
 */
namespace PkgCS
{
	using System;
	using tsf4g_tdr_csharp;

	public class CSRankGetNtf : tsf4g_csharp_interface
	{
		public CSRankGetNtf()
		{
			// stRankPage is created here because pack, unpack, load and visualize call methods on
			// it without creating it themselves.
			stRankPage = new RankPage();
		}

		/// <summary>
		/// Reports success without touching any field, including the nested RankPage.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = pack(ref destBuf,  cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, so a failed pack leaves the
				// caller's values unchanged.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 and anything above 209 become 209, while a value such as 150 is kept. The
			// resulting value is the one passed to RankPage below.
			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			// After the clamp, cutVer is at least 1, so with BASEVERSION 1 this
			// TDR_ERR_WRONG_VERSION return is not reached.
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			// RankPage is written first, so the integers start wherever its encoding ends, and the
			// reader must decode it the same way before reaching them.
			iRet = stRankPage.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Each writeInt32 adds 4 bytes, so a successful pack is RankPage's bytes plus 12.
			iRet = destBuf.writeInt32(iPageid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iRankType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,  cutVer);
			// usedSize reports the read position whether unpack succeeded or stopped at an error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = stRankPage.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The reads fill the fields in wire order. If a later read fails, the fields read
			// before it have already been overwritten.
			iRet = srcBuf.readInt32(ref iPageid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRankType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,  cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian conversion on srcBuf, then runs the same sequence as unpack, using
			// RankPage's load for the nested part.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = stRankPage.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPageid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRankType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visual_buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visual_buf, indent, separator );
			buffer = visual_buf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRankPage]", true);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to RankPage unchanged. Otherwise `indent + +1` is plain
			// indent + 1 (unary plus), so indent 0 nests the page at 1.
			if(0 > indent)
			{
				iRet = stRankPage.visualize( ref destBuf, indent, separator );
			}
			else
			{
				iRet = stRankPage.visualize( ref destBuf, indent + +1, separator );
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The integers are printed at the caller's indent with {0:d}, so iPageid 42 appears as
			// 42 and -3 as -3.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageid]", "{0:d}", iPageid);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankType]", "{0:d}", iRankType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStageID]", "{0:d}", iStageID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This overload returns TDR_ERR_PLATFORM_NOT_SUPPORT_ERROR and leaves sizeInfo
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_PLATFORM_NOT_SUPPORT_ERROR;
		}


		public RankPage stRankPage;
		/// <summary>
		/// Written and read as signed 32-bit integers, immediately after stRankPage.
		/// </summary>
		public int iPageid;
		public int iRankType;
		public int iStageID;
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With BASEVERSION 1 and CURRVERSION 209, any cutVer from 1 to 209 is kept as given, and
		/// only 0 or larger values are replaced by 209.
		/// </summary>
		public static readonly uint CURRVERSION = 209;
	}
}
