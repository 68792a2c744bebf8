/*
 * Serializes a response holding a CSLandBlock followed by an Int16 nResult, using the same tsf4g
 * TDR buffer scheme as the request type. The byte-array overloads check their arguments, wrap the
 * array in a read or write buffer and call the buffer overload. That overload normalizes cutVer
 * and handles the land block before nResult. load differs from unpack only in calling
 * disableEndian first and in using the land block's load. Any non-success code from a step is
 * returned at once.
 */
using System;

namespace PkgCS
{
	public class CSSetCityHeroStationRes : tsf4g_csharp_interface
	{
		public CSLandBlock stCSLandBlock;
		/// <summary>
		/// Written and read as a signed 16-bit value, and printed in decimal by visualize.
		/// </summary>
		public Int16 nResult;


		/// <summary>
		/// With both versions 1, the checks below turn every cutVer into 1 and the BASEVERSION test
		/// never fails.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public CSSetCityHeroStationRes()
		{
			// Built here so that serialization and visualize can call into the land block
			// directly.
			this.stCSLandBlock = new CSLandBlock();
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size larger than the array, fails with
			// TDR_ERR_INVALID_PARAMETER before any buffer is built.
			if(null == buffer ||
			   0 == buffer.GetLength(0) ||
			   size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The ref outputs are replaced only on success; after an error the caller still
				// holds its own buffer and usedSize.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or any value above CURRVERSION selects the current version; for
			// example, cutVer 3 becomes 1.
			if(cutVer == 0 || cutVer > CSSetCityHeroStationRes.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationRes.CURRVERSION;
			}

			if(CSSetCityHeroStationRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// Land block first, nResult second; unpack and load read in this same order, so both
			// sides must change together.
			iRet = this.stCSLandBlock.pack(ref destBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// If the land block fails, nResult is never written.
			iRet = destBuf.writeInt16(this.nResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer ||
			   0 == buffer.GetLength(0) ||
			   size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set on failure as well as on success.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CSSetCityHeroStationRes.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationRes.CURRVERSION;
			}

			if(CSSetCityHeroStationRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = this.stCSLandBlock.unpack(ref srcBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// A read failure here leaves nResult at its previous value, while the land block has
			// already been filled.
			iRet = srcBuf.readInt16(ref this.nResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer ||
			   0 == buffer.GetLength(0) ||
			   size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Called before any read, unlike in unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CSSetCityHeroStationRes.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationRes.CURRVERSION;
			}

			if(CSSetCityHeroStationRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = this.stCSLandBlock.load(ref srcBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.nResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSLandBlock]", true);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// A negative indent is passed through unchanged; otherwise the land block is indented
			// one level more.
			if(0 > indent)
			{
				iRet = this.stCSLandBlock.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stCSLandBlock.visualize(ref destBuf, indent + 1, separator);
			}
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// nResult is printed with the same indent as the land block's header line.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks only for an empty array or an oversize size; the overload below never looks
			// at the buffer.
			if(0 == buffer.GetLength(0) ||
			   size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Always returns TDR_ERR_NO_SIZEINFO and leaves sizeInfo as passed in.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_SIZEINFO;
		}
	};
}
