/*
 * Serializes one award record, a byte bType followed by four uint fields, through the TDR buffer
 * classes. pack writes the fields in declaration order into a TdrWriteBuf. unpack and load read
 * them back in the same order; load first calls disableEndian on the read buffer. Each byte[]
 * overload checks the array and size, wraps the array in a TDR buffer and calls the buffer
 * overload. visualize renders the fields as text through TdrBufUtil. Any change to field order or
 * width must be made in pack, unpack, load and visualize together.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class AwardItem : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both at 1, any requested version ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bType;
		public uint dwId;
		public uint dwNum;
		public uint dwLevel;
		public uint dwStarLevel;
		
		public AwardItem()
		{
		}

		/// <summary>
		/// There is nothing to set up, so this always reports TDR_NO_ERROR and leaves the fields as
		/// they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer,	int size, ref int usedSize,	uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any write
			// buffer is built.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf	destBuf	= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet	= pack(ref destBuf, cutVer);
			// The caller's buffer reference and usedSize change only on success; after an error
			// both keep the values passed in.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,	uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			// A cutVer of 0 means the current version, and a value above CURRVERSION is lowered to
			// it, so 0 becomes 1 and 5 becomes 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			// Fields go out one after another with no tags, and the first failed write aborts,
			// leaving the earlier fields already in destBuf.
			iRet = destBuf.writeUInt8(this.bType);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwId);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwNum);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwLevel);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwStarLevel);
			if (0 != iRet)
			{
				return iRet;
			}

		
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize even when unpack fails.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The reads must mirror pack exactly, a byte then four uints in the same order, or
			// later values land in the wrong members.
			iRet = srcBuf.readUInt8(ref this.bType);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwId);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwLevel);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwStarLevel);
			if (0 != iRet)
			{
				return iRet;
			}

		
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that sets load apart from unpack; the reads below match
			// unpack one for one.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
			iRet = srcBuf.readUInt8(ref this.bType);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwId);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwLevel);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwStarLevel);
			if (0 != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// The text is collected in a fresh TdrVisualBuf, and its string is handed back even when a
		/// print failed partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf	destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet	= TdrError.ErrorType.TDR_NO_ERROR;
		
			// bType prints as 0x and two hex digits, so a type of 5 shows as 0x05, while the uint
			// fields print in decimal; the first failed print stops the rest.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", this.dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", this.dwLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", this.dwStarLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// The array form only checks the length and size, then wraps the array for the
			// TdrReadBuf form.
			if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// The record has no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
			// reading and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
