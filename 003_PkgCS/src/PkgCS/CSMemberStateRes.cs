/*
 * Serializes a counted list of up to 30 CSMemberStateInfo entries to and from TDR buffers. The
 * array is filled with 30 objects at construction, and bCnt says how many of them are in use.
 * pack, unpack and visualize walk only the first bCnt entries and reject a count over 30, while
 * load reads all 30 slots after the count. Each entry's own pack, unpack, load or visualize is
 * called in turn with the same buffer and version, so the entries sit back to back after the
 * single count byte.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSMemberStateRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of leading astMember entries in use; pack, unpack and visualize accept values
		/// from 0 to 30.
		/// </summary>
		public byte bCnt;

		public CSMemberStateInfo[] astMember;

		/// <summary>
		/// All 30 slots are created up front so that unpack and load can fill existing objects in
		/// place; the pack, unpack and load loops index into astMember without null checks.
		/// </summary>
		public CSMemberStateRes()
		{
			this.astMember = new CSMemberStateInfo[30];
			for (int i = 0; i < 30; i++)
			{
				this.astMember[i] = new CSMemberStateInfo();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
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
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSMemberStateRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSMemberStateRes.CURRVERSION;
			}
			if (PkgCS.CSMemberStateRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// The count byte goes out before the range check, so a bCnt over 30 fails with
			// TDR_ERR_PACK_ARRAY_OVERFLOW after one byte has already been written.
			result = destBuf.writeUInt8(this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			if (30 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_PACK_ARRAY_OVERFLOW;
			}
			// With bCnt at 3, the output is the count byte followed by entries 0, 1 and 2 packed
			// back to back; slots 3 to 29 are not written.
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				result = this.astMember[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSMemberStateRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSMemberStateRes.CURRVERSION;
			}
			if (PkgCS.CSMemberStateRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readUInt8(ref this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			// A count above 30 read from the buffer would index past the array, so it is refused
			// before any entry is read.
			if (30 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_UNPACK_ARRAY_OVERFLOW;
			}
			// Entries are unpacked into the existing objects; slots at or beyond bCnt keep
			// whatever they held before.
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				result = this.astMember[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSMemberStateRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSMemberStateRes.CURRVERSION;
			}
			if (PkgCS.CSMemberStateRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readUInt8(ref this.bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			// Unlike unpack, load neither checks nor uses bCnt here and reads every one of the 30
			// slots, so its input must hold all 30 entries after the count byte.
			for (int i = 0; i < 30; i++)
			{
				result = this.astMember[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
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
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", new object[]
			{
				this.bCnt
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			// The same 0 to 30 range is enforced here, after the count has already been printed.
			if (30 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VISUAL_ARRAY_OVERFLOW;
			}
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				// Each non-null entry gets an index header line before its own fields; a null slot
				// is skipped without output.
				if (null != this.astMember[i])
				{
					result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMember]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						return result;
					}
					// A negative indent is passed through unchanged; otherwise each entry is
					// nested one level deeper, so with indent 0 the entry fields print at indent
					// 1.
					if (0 > indent)
					{
						result = this.astMember[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						result = this.astMember[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						return result;
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
		}

		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
	}
}
