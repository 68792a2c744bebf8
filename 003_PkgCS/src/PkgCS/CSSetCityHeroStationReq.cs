/*
 * Serializes a request made of a CSLandBlock, a hero count byte and up to four UInt32 hero ids
 * through the tsf4g TDR buffers. Each byte-array entry point checks its arguments and wraps the
 * array in a TdrWriteBuf or TdrReadBuf. It then hands that buffer to the matching overload, which
 * handles fields in a fixed order: land block first, then bHeroNum, then the ids. pack, unpack and
 * visualize handle only the first bHeroNum ids, while load always reads all four slots. Each step
 * returns the first non-success code at once and leaves later fields untouched.
 */
using System;

namespace PkgCS
{
	public class CSSetCityHeroStationReq : tsf4g_csharp_interface
	{
		public CSLandBlock stCSLandBlock;
		public byte bHeroNum;
		/// <summary>
		/// Always four slots; pack, unpack and visualize use only the first bHeroNum of them and
		/// reject any count above 4 with TDR_ERR_LOAD_ARRAY_IVALID_REFER_VALUE.
		/// </summary>
		public UInt32[] HeroID = new UInt32[4];


		/// <summary>
		/// Both versions are 1, so the version checks below turn every cutVer into 1 and the
		/// BASEVERSION test never fails.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public CSSetCityHeroStationReq()
		{
			// Created here so that pack, unpack, load and visualize can call straight into the
			// land block.
			this.stCSLandBlock = new CSLandBlock();
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field.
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
				// buffer and usedSize are written back only on success; on any error the caller's
				// values stay as they were.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION selects the current version; for example, 0
			// and 7 both become 1.
			if(cutVer == 0 || cutVer > CSSetCityHeroStationReq.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationReq.CURRVERSION;
			}

			if(CSSetCityHeroStationReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = this.stCSLandBlock.pack(ref destBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bHeroNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// Keeps the loop below inside the four HeroID slots; a count of 5 returns
			// TDR_ERR_LOAD_ARRAY_IVALID_REFER_VALUE and no id is written.
			if (4 < this.bHeroNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_IVALID_REFER_VALUE;
			}

			// Only the first bHeroNum ids go out: with bHeroNum 2, one UInt8 and two UInt32 values
			// follow the land block, and HeroID[2] and HeroID[3] are skipped.
			for (int i = 0; i < this.bHeroNum; ++i)
			{
				iRet = destBuf.writeUInt32(this.HeroID[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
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
			// usedSize is taken from the read buffer on failure as well as on success.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CSSetCityHeroStationReq.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationReq.CURRVERSION;
			}

			if(CSSetCityHeroStationReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = this.stCSLandBlock.unpack(ref srcBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bHeroNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// A received count above 4 stops reading before the loop could index past HeroID,
			// although bHeroNum already holds that count.
			if (4 < this.bHeroNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_IVALID_REFER_VALUE;
			}

			// Slots at and beyond bHeroNum keep whatever values they held before this call.
			for (int i = 0; i < this.bHeroNum; ++i)
			{
				iRet = srcBuf.readUInt32(ref this.HeroID[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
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
			// load calls disableEndian on the buffer before anything is read, and it fills the
			// land block through that block's own load.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CSSetCityHeroStationReq.CURRVERSION)
			{
				cutVer = CSSetCityHeroStationReq.CURRVERSION;
			}

			if(CSSetCityHeroStationReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = this.stCSLandBlock.load(ref srcBuf, cutVer);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bHeroNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// Unlike unpack, this reads all four slots whatever bHeroNum holds, and it applies no
			// range check to bHeroNum.
			for (int i = 0; i < 4; ++i)
			{
				iRet = srcBuf.readUInt32(ref this.HeroID[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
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
			// A negative indent is passed on unchanged; otherwise the nested land block is printed
			// one level deeper.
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
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNum]", "0x{0:x2}", this.bHeroNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			if (4 < this.bHeroNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_IVALID_REFER_VALUE;
			}

			// printArray gets bHeroNum as the element count, and the loop below prints the ids
			// themselves.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[HeroID]", this.bHeroNum);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// Ids are printed each after a space, and only one separator after the last.
			for (int i = 0; i < this.bHeroNum; ++i)
			{
				iRet = destBuf.sprintf(" {0:d}", this.HeroID[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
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
			// Always returns TDR_ERR_NO_SIZEINFO and leaves sizeInfo unchanged, so no message size
			// can be learned from this type.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_SIZEINFO;
		}
	};
}
