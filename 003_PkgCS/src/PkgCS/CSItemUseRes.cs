/*
 * Pairs a signed result code with an embedded CSItemUseReq and converts the pair to and from a
 * byte buffer or readable text. Each buffer-level method handles iResult itself, then passes the
 * same buffer and clamped cutVer to the matching method of the embedded request. The request's
 * data therefore follows iResult directly, and CSItemUseReq's count rules apply unchanged. The
 * byte[] overloads only validate and wrap the array before delegating.
 */
namespace PkgCS 
{
	/// <PkgSummary>
	/// 物品使用返回
	/// </PkgSummary>
	/// <PkgParam name="iResult">
	/// 结果
	/// </PkgParam>
	/// <PkgParam name="stCSItemUseReq" ref="CSItemUseReq">
	/// 物品使用请求
	/// </PkgParam>
	/// <PkgAction>response</PkgAction>
	public class CSItemUseRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int                iResult;
		/// <summary>
		/// Set by the constructor. The pack, unpack, load and visualize methods below call through
		/// it without a null check.
		/// </summary>
		public CSItemUseReq       stCSItemUseReq;

		public CSItemUseRes ()
		{
			stCSItemUseReq = new CSItemUseReq();
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}

		/// <summary>
		/// Validates the array, wraps it and delegates. buffer and usedSize change only when
		/// packing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf descBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = pack(ref descBuf, cutVer);
			if (terror == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = descBuf.getBeginPtr();
				usedSize = descBuf.getUsedSize();
			}
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// With both constants at 1, inputs 0, 1 and 4 all become 1 before the BASEVERSION
			// test.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iResult is written first and the nested request second; unpack and load read them in
			// this same order.
			terror = destBuf.writeInt32(iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// The clamped cutVer, not the caller's value, is passed down; with the current
			// constants it is 1.
			terror = stCSItemUseReq.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}	

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure. If the nested count is out of range, it reports
			// what was consumed up to that point.
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terror = srcBuf.readInt32(ref iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// A nested error such as TDR_ERR_REFER_SURPASS_COUNT is returned as is, and iResult
			// already holds its new value.
			terror = stCSItemUseReq.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
	
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
												uint cutVer)
		{
			// Runs on the shared buffer before the nested load, which calls it again on the same
			// buffer.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terror = srcBuf.readInt32(ref iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// The nested load reads all ten ID slots, so load expects iResult, the count, then ten
			// IDs, whatever the count holds.
			terror = stCSItemUseReq.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf srcVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terror = visualize(ref srcVisualBuf, indent, separator);
			buffer = srcVisualBuf.getVisualBuf();
			return terror;
		}

		//将签出的内容流入目标缓冲区
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
													int indent,
													char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints iResult in decimal before the nested block.
			terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			// Writes the header line for the nested request before its own fields.
			terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSItemUseReq]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// A negative indent is passed through unchanged; otherwise it grows by one, so indent
			// 0 prints the request's fields at 1.
			if (0 > indent)
			{
				terror = stCSItemUseReq.visualize(ref destBuf, indent, separator);
			}
			else
			{
				terror = stCSItemUseReq.visualize(ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, 
													int size, 
													ref uint sizeInfo )
		{
			// Checks only length and size, then takes its result from the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
													ref uint sizeInfo )
		{
			// Always returns this code, leaving sizeInfo unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
