/*
 * Holds a response made of a signed one-byte result code followed by a nested
 * GangBriefInfoContext, and moves it to and from bytes with the TDR buffers. Each byte-array
 * wrapper validates the array and delegates to its buffer overload. That overload clamps cutVer,
 * handles chResult itself, and then hands the same buffer and clamped version to the nested
 * object's matching method, so the context's bytes follow directly after the result byte. load
 * follows the unpack path but disables endian handling on the buffer first and calls the nested
 * load. visualize prints the result, then a header line for the nested object, then the nested
 * object one indent level deeper.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGangBriefInfoRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read as exactly one signed byte ahead of the nested context.
		/// </summary>
		public sbyte chResult;
		public GangBriefInfoContext stGangBriefInfoContext;
		/// <summary>
		/// The nested object is created here so pack, unpack, load and visualize can call into it
		/// without a null check; construct does not recreate it.
		/// </summary>
		public CSGangBriefInfoRes()
		{
			stGangBriefInfoContext = new GangBriefInfoContext();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// usedSize counts the result byte plus whatever the nested pack wrote. buffer and usedSize
		/// change only when both writes succeed.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack( ref dstBuf,cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt8(this.chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The clamped cutVer is passed down, so the nested object serializes against this
			// message's version (1) rather than the caller's raw value.
			iRet = stGangBriefInfoContext.pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt8(ref this.chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// If the result byte was read but this nested read fails, chResult keeps the newly
			// read value and the nested error is returned as is.
			iRet = stGangBriefInfoContext.unpack( ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off on the buffer before either field is read, and the
			// nested load then reads from that same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt8(ref this.chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stGangBriefInfoContext.load( ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf vsBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref vsBuf, indent, separator);
			buffer = vsBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[chResult]", "0x{0:x2}", chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes the bracketed label line for the nested struct before any of its fields; the
			// extra true argument selects this header form of printVariable.
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[stGangBriefInfoContext]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged, while zero or more is raised by one.
			// For example, 2 becomes 3 for the nested fields, so they print one level deeper than
			// the label.
			if(0 > indent)
			{
				iRet = stGangBriefInfoContext.visualize( ref destBuf,  indent,  separator);
			}
			else
			{
				iRet = stGangBriefInfoContext.visualize( ref destBuf,  indent + 1,  separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public static readonly uint CURRVERSION = 1u;
		public static readonly uint BASEVERSION = 1u;
	}
}
