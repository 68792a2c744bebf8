/*
 * Converts a world-map response record to and from the tsf4g TDR binary format and renders it as
 * text. The record holds a map id and type, a fixed 128-byte name, a nested MapBaseData, a gang
 * id, and up to 100 MapGangBaseData entries, of which wGangCnt are in use. pack and unpack write
 * and read a length-prefixed name and only the counted gang entries, passing the same cutVer to
 * the nested records' own methods. load instead reads a fixed 128-byte name and all 100 entries.
 * The byte-array overloads wrap the caller's array and delegate to the buffer overloads.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGetWorldMapRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwMapUID;
		public byte bMapType;
		/// <summary>
		/// Holds a NUL-terminated name in a fixed 128-byte array; pack requires the text to be at
		/// most 127 bytes so the terminator fits.
		/// </summary>
		public byte[] szMapName;
		public MapBaseData stMapBaseData;
		public uint dwGangID;
		public ushort wGangCnt;
		/// <summary>
		/// Capacity is fixed at 100; only the first wGangCnt entries are packed, unpacked or
		/// printed.
		/// </summary>
		public MapGangBaseData[] astMapGangBaseData;

		/// <summary>
		/// Preallocates the name array, the nested record and all 100 gang entries, so unpack and
		/// load can fill them in place.
		/// </summary>
		public CSGetWorldMapRes()
		{
			this.szMapName = new byte[128];
			this.stMapBaseData = new MapBaseData();
			this.astMapGangBaseData = new MapGangBaseData[100];
			for (int i = 0; i < 100; i++)
			{
				this.astMapGangBaseData[i] = new MapGangBaseData();
			}
		}

		/// <summary>
		/// Resets the scalar fields and every nested record to their construct defaults, stopping
		/// at the first nested failure; szMapName is left as it is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			this.dwMapUID = 0u;
			this.bMapType = 0;
			errorType = this.stMapBaseData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			this.dwGangID = 0u;
			this.wGangCnt = 0;
			for (int i = 0; i < 100; i++)
			{
				errorType = this.astMapGangBaseData[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					return errorType;
				}
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSGetWorldMapRes.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapRes.CURRVERSION;
			}
			if (CSGetWorldMapRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = destBuf.writeUInt32(this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(this.bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// Remembers where the 4-byte name length goes and reserves that space, so the length
			// can be backfilled once the string has been written.
			int usedSize = destBuf.getUsedSize();
			errorType = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			int usedSize2 = destBuf.getUsedSize();
			// For example, the name "abc" gives num 3; those three bytes plus the terminator
			// written below make num2 = 4, which is stored in the reserved slot.
			int num = TdrTypeUtil.cstrlen(this.szMapName);
			if (num >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			errorType = destBuf.writeCString(this.szMapName, num);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			uint num2 = (uint)(destBuf.getUsedSize() - usedSize2);
			// Writes num2 at the earlier offset usedSize rather than at the current end of the
			// buffer.
			errorType = destBuf.writeUInt32(num2, usedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = this.stMapBaseData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt32(this.dwGangID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt16(this.wGangCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// The count is checked after it has already been written. Exceeding 100 fails with
			// TDR_ERR_REFER_SURPASS_COUNT, and the byte-array wrapper then leaves buffer and
			// usedSize unchanged.
			if (100 < this.wGangCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)this.wGangCnt; i++)
			{
				errorType = this.astMapGangBaseData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					return errorType;
				}
			}
			return errorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// usedSize reflects the bytes consumed even when unpack stops on an error.
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSGetWorldMapRes.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapRes.CURRVERSION;
			}
			if (CSGetWorldMapRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readUInt32(ref this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// Reads the name length that pack backfilled. It counts the terminator, so valid
			// values run from 1 to 128 and must not exceed the bytes left.
			uint num = 0u;
			errorType = srcBuf.readUInt32(ref num);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			if (srcBuf.getLeftSize() < (int)num)
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)num > this.szMapName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > num)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			errorType = srcBuf.readCString(ref this.szMapName, (int)num);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// The length must end on the NUL and equal the string's own length plus one. For "abc"
			// with num 4 both checks pass; with num 5 over "abc\0\0" the second check fails with
			// TDR_ERR_STR_LEN_CONFLICT.
			if (0 != this.szMapName[(int)num - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int num2 = TdrTypeUtil.cstrlen(this.szMapName) + 1;
			if ((long)((ulong)num) != (long)num2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			errorType = this.stMapBaseData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt32(ref this.dwGangID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.wGangCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// Rejects counts over 100 before indexing into astMapGangBaseData; entries beyond
			// wGangCnt keep whatever values they already held.
			if (100 < this.wGangCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)this.wGangCnt; i++)
			{
				errorType = this.astMapGangBaseData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					return errorType;
				}
			}
			return errorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian before reading; every nested load then receives the same srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSGetWorldMapRes.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapRes.CURRVERSION;
			}
			if (CSGetWorldMapRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readUInt32(ref this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// load has no length prefix: unlike unpack, it reads the name as a fixed 128-byte
			// field.
			int count = 128;
			errorType = srcBuf.readCString(ref this.szMapName, count);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = this.stMapBaseData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt32(ref this.dwGangID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.wGangCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// Reads all 100 gang entries regardless of wGangCnt, and no range check on wGangCnt is
			// made here.
			for (int i = 0; i < 100; i++)
			{
				errorType = this.astMapGangBaseData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					return errorType;
				}
			}
			return errorType;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]", "{0:d}", new object[]
			{
				this.dwMapUID
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// bMapType prints as two hex digits, for example 0x0a for 10, while the integer fields
			// print in decimal.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", new object[]
			{
				this.bMapType
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMapName]", this.szMapName);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// Prints a header for the nested record, then the record itself one level deeper; a
			// negative indent is passed through unchanged instead of being incremented.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapBaseData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = this.stMapBaseData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = this.stMapBaseData.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangID]", "{0:d}", new object[]
			{
				this.dwGangID
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGangCnt]", "{0:d}", new object[]
			{
				this.wGangCnt
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			// The count is printed before this check, so an oversized count still appears in the
			// output ahead of the error.
			if (100 < this.wGangCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)this.wGangCnt; i++)
			{
				// The constructor creates every entry, so this test skips only slots that were set
				// to null later.
				if (null != this.astMapGangBaseData[i])
				{
					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapGangBaseData]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
					{
						return errorType;
					}
					if (0 > indent)
					{
						errorType = this.astMapGangBaseData[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						errorType = this.astMapGangBaseData[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
					{
						return errorType;
					}
				}
			}
			return errorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
