/*
 * Encodes and decodes an award record, made of five fixed numeric fields plus a version-gated
 * 64-bit ID, to and from TDR byte buffers, and renders it as text. The byte[] overloads of pack,
 * unpack, load and getSizeInfo check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand
 * off to the buffer overloads, which hold the real logic. Each encoding method first clamps the
 * requested version against BASEVERSION and CURRVERSION. The order of field writes in pack must
 * match the order of reads in unpack and load.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class AwardItem :tsf4g_csharp_interface 
	{
		public byte bType;
		public uint dwId;
		public uint dwNum;
		public uint dwLevel;
		public uint dwStarLevel;
		public ulong ullUniqID;

		public AwardItem()
		{
			// default constructor
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer object is built.
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success, so after an error the caller's
			// values are left as they were.
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, becomes 23; a value such as 22 is
			// kept and later causes ullUniqID to be skipped.
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// With BASEVERSION at 1 this cannot fire, because 0 was already mapped to CURRVERSION;
			// it only matters if BASEVERSION is raised.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Pack FixHead
			iRet = destBuf.writeUInt8(this.bType);
			// Each write returns the first error at once, leaving whatever bytes were already
			// written in destBuf.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//Pack Optional
			if (cutVer >= VERSION_ullUniqID)
			{
				// Written only when the clamped version is at least 23. With 1-byte and 4-byte
				// fields, version 23 yields 17 fixed bytes plus 8, or 25 in all, while version 22
				// yields just the 17.
				iRet = destBuf.writeUInt64(this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is taken from srcBuf whether or not decoding succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Unpack Column
			iRet = srcBuf.readUInt8(ref this.bType);
			// A failed read returns immediately, so fields read before it already hold new values
			// while later fields keep their old ones.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//Unpack Optional
			if (cutVer >= VERSION_ullUniqID)
			{
				iRet = srcBuf.readUInt64(ref this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Data below version 23 carries no ullUniqID, so it is reset to 0 rather than
				// keeping a value from an earlier decode.
				this.ullUniqID = 0;
			}
			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from calling disableEndian on the source buffer first, load decodes exactly as
			// unpack does, so any field change must be made in both.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer ||  CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_LESSTHAN_CUTVER;
			}
			//Unpack Column
			iRet = srcBuf.readUInt8(ref this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//Unpack Optional
			if (cutVer >= VERSION_ullUniqID)
			{
				iRet = srcBuf.readUInt64(ref this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				this.ullUniqID = 0;
			}
			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet =TdrError.ErrorType.TDR_NO_ERROR;
			// bType prints as two hex digits (10 shows as 0x0a) and the other fields print in
			// decimal; output stops at the first failed print.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[bType]","0x{0:x2}",this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[dwId]","{0:d}",this.dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[dwNum]","{0:d}",this.dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[dwLevel]","{0:d}",this.dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[dwStarLevel]","{0:d}",this.dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[ullUniqID]","{0:d}",this.ullUniqID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_BUFFER_NULL_POINTER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_USED_METALIB_INVALID_VERION without reading srcBuf or setting
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_USED_METALIB_INVALID_VERION;
		}


		/// <summary>
		/// CURRVERSION is the clamp target for cutVer, and VERSION_ullUniqID is the first version
		/// whose encoding includes ullUniqID.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 23;
		public static readonly uint VERSION_ullUniqID = 23;
	}
}
