/*
 * Holds one charge entry record and converts it between its fields and bytes in three forms. pack
 * writes a binary record in which the product id is preceded by a four-byte length. unpack reads
 * that layout back and checks the length against the string's terminator. load reads a layout in
 * which the product id always fills 128 bytes. Each byte-array overload checks the buffer, wraps
 * it in a read or write buffer and calls the buffer overload, which handles id, product id, got
 * value, price, extra value, limit buy count and icon type in that order and stops at the first
 * error.
 */
namespace RESINFO
{
	using System;
	using tsf4g_tdr_csharp;

	public class ResChargeConfig : tsf4g_csharp_interface
	{
		public uint dwID;
		/// <summary>
		/// Holds a NUL-terminated product id in a fixed 128-byte array. pack accepts at most 127
		/// bytes before the terminator.
		/// </summary>
		public byte[] szProductId;
		public uint dwGotValue;
		public uint dwPrice;
		public uint dwExtraValue;
		public int iLimitBuyCount;
		public ushort wIconType;

		/// <summary>
		/// Both version bounds are 1, so every cutVer is clamped to 1 and the too-small branch is
		/// never reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public ResChargeConfig()
		{
			szProductId = new byte[(int)(128)];
		}
		/// <summary>
		/// Returns success without touching any field.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
			return tRet;
		}

		/// <summary>
		/// The buffer and usedSize are updated only on success; on failure the caller's values stay
		/// as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) 
					 || (buffer.GetLength(0) == 0) 
					 || (size > buffer.GetLength(0))) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret) 
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above the current version, means "current", so for example 0
			// and 5 both become 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;	
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			tRet = destBuf.writeUInt32(this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// Remembers where the length slot starts and reserves four bytes for it. The slot is
			// filled at the step below, after the string's size is known.
			int iLenUsedBegPos = destBuf.getUsedSize();
			tRet = destBuf.reserve(TdrSizeInfo.HOSTLONGSIZE);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
					return tRet;
			}

			int iDataUsedBegPos = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero, so a product id of "ABC" gives 3.
			int stringLen = TdrTypeUtil.cstrlen(this.szProductId);
			if (stringLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			tRet = destBuf.writeCString(this.szProductId, stringLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// Writes the terminator explicitly, because writeCString is given only the bytes
			// before it.
			tRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// The stored length counts the terminator: for "ABC", 3 bytes plus 1 gives 4, written
			// back at the reserved offset.
			int iLenUsedSz = destBuf.getUsedSize() - iDataUsedBegPos;
			tRet = destBuf.writeUInt32((uint)iLenUsedSz, iLenUsedBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt32(this.dwGotValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt32(this.dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt32(this.dwExtraValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(this.iLimitBuyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt16(this.wIconType);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) 
					 || (buffer.GetLength(0) == 0) 
					 || (size > buffer.GetLength(0))) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, and then reports how far reading got.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;	
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			tRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}


			UInt32 stringLen= 0;
			tRet = srcBuf.readUInt32(ref stringLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// Rejects the length before copying if it runs past the unread data or the 128-byte
			// array.
			if ((int)stringLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)stringLen > szProductId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A length of 0 is invalid because even an empty id carries its terminator.
			if (1 > stringLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			tRet = srcBuf.readCString(ref this.szProductId, (int)(stringLen));
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// The last byte read must be the terminator, otherwise the length and the data
			// disagree.
			if (0 != this.szProductId[(int)stringLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Also rejects an early zero. For example, length 4 with bytes "A\0B\0" gives cstrlen
			// 1, so 1 + 1 = 2, which is not 4, and the call fails.
			int iRealsize = TdrTypeUtil.cstrlen(this.szProductId) + 1;
			if (stringLen != iRealsize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			tRet = srcBuf.readUInt32(ref this.dwGotValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref this.dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref this.dwExtraValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref this.iLimitBuyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt16(ref this.wIconType);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) 
					 || (buffer.GetLength(0) == 0) 
					 || (size > buffer.GetLength(0))) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Unlike unpack, load has no length prefix and does no terminator checks; each field is
		/// read at its fixed width.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any field is read, so it affects how every following number is read.
			srcBuf.disableEndian();
			TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;	
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// Always consumes the full 128-byte array, whatever the string inside it holds.
			int stringLen = (int)(128); 
			tRet = srcBuf.readCString(ref this.szProductId, stringLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref this.dwGotValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref this.dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref this.dwExtraValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref this.iLimitBuyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt16(ref this.wIconType);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}

		/// <summary>
		/// Builds the text in a fresh visual buffer and hands back whatever was produced, even when
		/// an error stopped it part-way.
		/// </summary>
		public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints one field at a time under its bracketed name, using the given indent and
			// separator, in the same order as the binary layouts.
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			// Printed as a string rather than a number, so the product id appears as text.
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szProductId]", this.szProductId);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}			
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGotValue]", "{0:d}", this.dwGotValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPrice]", "{0:d}", this.dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExtraValue]", "{0:d}", this.dwExtraValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitBuyCount]", "{0:d}", this.iLimitBuyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIconType]", "{0:d}", this.wIconType);
			if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}

      /// <summary>
      /// Wraps the bytes in a read buffer and defers to the buffer overload, whose result it
      /// returns unchanged.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) 
					 || (size > buffer.GetLength(0))) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

          TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

          return ret;
		}

      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Always reports that no size info is set and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
