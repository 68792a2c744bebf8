/*
 * Serializes a mail attachment with up to five award items, an optional show list of up to five
 * items, and a brief text kept in a 512-byte array. Pack and unpack use a compact layout: each
 * list follows its count and holds only that many items, the show count and show list appear only
 * from cut version 6, and the brief is a zero-terminated string behind a 4-byte length. Load reads
 * a fixed layout instead: five slots per list and a full 512-byte brief. Every path works on the
 * item objects the constructor pre-allocates, so the arrays must keep their five slots.
 */
namespace PkgCS
{
	public class MAIL_ATTACHMENT : tsf4g_csharp_interface
	{
		/// <summary>
		/// A field tied to a VERSION_ constant is on the wire only when the cut version is at least
		/// that value; a cut version of 0, or anything above 23, is treated as 23.
		/// </summary>
		public static readonly uint BASEVERSION = ((uint)(1));
		public static readonly uint CURRVERSION = ((uint)(23));
		public static readonly uint VERSION_bShowCnt = ((uint)(6));
		public static readonly uint VERSION_astShowItems = ((uint)(6));
		/// <summary>
		/// Number of used slots in astItems; pack, unpack and visualize reject any value above 5
		/// with TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte bCnt;
		public AwardItem[] astItems;
		public byte bShowCnt;
		public AwardItem[] astShowItems;
		/// <summary>
		/// The brief text as zero-terminated bytes; its 512-byte capacity is also the length limit
		/// pack and unpack enforce.
		/// </summary>
		public byte[] szBrief;
		
		/// <summary>
		/// Both lists get five ready AwardItem objects because pack, unpack and load call methods
		/// on the slots by index and never create them; the literal 5 here must match the count
		/// checks.
		/// </summary>
		public MAIL_ATTACHMENT ()
		{
			this.astItems = new AwardItem[((int)(5))];
			for(int i = 0; i < 5; ++i)
			{
				this.astItems[i] = new AwardItem();
			}
			this.astShowItems = new AwardItem[((int)(5))];
			for(int i = 0; i < 5; ++i)
			{
				this.astShowItems[i] = new AwardItem();
			}
			this.szBrief = new byte[512];
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf_inner=new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf_inner,cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			        buffer = destBuf_inner.getBeginPtr();
			        usedSize = destBuf_inner.getUsedSize();
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
			{
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// The count is written before it is checked, so a count above 5 fails after one
				// byte was written; the outer pack then leaves the caller's usedSize unchanged.
				iRet = destBuf.writeUInt8(bCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			if ((byte)5<bCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first bCnt slots are packed, each with the same cut version, so nested
			// items use the matching layout.
			for (int i0 = 0; i0 < bCnt; ++ i0)
			{
				iRet = astItems[i0].pack(ref destBuf, cutVer); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Below cut version 6 neither the show count nor the show items are written, so the
			// brief follows the items directly.
			if (VERSION_bShowCnt <= cutVer)
			{
				iRet = destBuf.writeUInt8(bShowCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			if (VERSION_astShowItems <= cutVer)
			{
				if ((byte)5<bShowCnt)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i0 = 0; i0 < bShowCnt; ++ i0)
				{
					iRet = astShowItems[i0].pack(ref destBuf, cutVer); 
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			{
				// The brief is length-prefixed: 4 bytes are reserved at iCurPos, the string and a
				// terminating zero are written, and the measured length is then written back into
				// the reserved slot.
				int iCurPos = destBuf.getUsedSize();
				iRet = destBuf.reserve(4); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iCurPos2 = destBuf.getUsedSize();
				int iActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBrief);
				// A string of 512 or more bytes is rejected so that the string plus its terminator
				// fits the 512-byte array on the reading side.
				if (iActualSize >= 512)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szBrief, iActualSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(((byte)(0))); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The prefix is the byte count written since the reserved slot; if writeCString
				// writes the counted bytes, a brief of length 2 gets a prefix of 2 + 1 = 3.
				int iHostSize = destBuf.getUsedSize() - iCurPos2;
				iRet = destBuf.writeUInt32((uint)iHostSize,iCurPos);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf_inner,cutVer);
			usedSize = srcBuf_inner.getUsedSize();
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
			{
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// bCnt is read and checked against 5 before any item is unpacked, so indexing
				// stays within the five slots.
				iRet = srcBuf.readUInt8(ref bCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			if ((byte)5<bCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i0 = 0; i0 < bCnt; ++ i0)
			{
				iRet = astItems[i0].unpack(ref srcBuf, cutVer); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Data cut before version 6 has no show count, so bShowCnt is reset to 0 rather than
			// keeping a stale value.
			if (VERSION_bShowCnt <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bShowCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				bShowCnt=((byte)(0));
			}
			if (VERSION_astShowItems <= cutVer)
			{
				if ((byte)5<bShowCnt)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i0 = 0; i0 < bShowCnt; ++ i0)
				{
					iRet = astShowItems[i0].unpack(ref srcBuf, cutVer); 
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
			else
			{
				// When the stream carries no show items, the slots given by bShowCnt are reset
				// through construct instead of being read.
				if ((byte)5<bShowCnt)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i0 = 0; i0 < bShowCnt; ++ i0)
				{
					iRet = astShowItems[i0].construct(); 
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			{
				uint dwHostSize = 0;
				// Reads the 4-byte prefix written by pack and checks it before reading the string.
				// It must fit in the remaining input and in szBrief, and it must be at least 1 so
				// the terminator index below is valid.
				iRet = srcBuf.readUInt32(ref dwHostSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if((int)(dwHostSize) > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)(dwHostSize) > szBrief.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1u > dwHostSize)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				iRet = srcBuf.readCString(ref szBrief, (int)(dwHostSize));
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The last byte read must be the terminator.
				if (0 != szBrief[(int)dwHostSize - 1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				// The counted length plus 1 must equal the prefix, so the string holds no earlier
				// zero. For example, a prefix of 3 with bytes 'H', 0, 0 fails, since the count is
				// 1 and 1 + 1 is 2.
				int iActualLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBrief) + 1;
				if (dwHostSize != iActualLen1)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf_inner,cutVer);
			usedSize = srcBuf_inner.getUsedSize();
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
			{
				// Load reads a fixed layout, unlike unpack. After disableEndian it reads all five
				// slots of each list whatever bCnt and bShowCnt hold, then a full 512-byte brief
				// with no length prefix and no count checks.
				srcBuf.disableEndian();

				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				int iCurSize;
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				iRet = srcBuf.readUInt8(ref bCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// All five item slots are read, so the input must carry five items even when bCnt is
			// smaller.
			for (int i0 = 0; i0 < 5; ++ i0)
			{
				iRet = astItems[i0].load(ref srcBuf, cutVer); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			if (VERSION_bShowCnt <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bShowCnt); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				bShowCnt=((byte)(0));
			}
			if (VERSION_astShowItems <= cutVer)
			{
				for (int i0 = 0; i0 < 5; ++ i0)
				{
					iRet = astShowItems[i0].load(ref srcBuf, cutVer); 
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
			else
			{
				// Below cut version 6 all five show slots are reset with construct, not only the
				// first bShowCnt.
				for (int i0 = 0; i0 < 5; ++ i0)
				{
					iRet = astShowItems[i0].construct(); 
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			{
				// The brief is read as a fixed 512-byte field.
				iCurSize = (int)512;
				iRet = srcBuf.readCString(ref szBrief, iCurSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
			}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf inner_vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref inner_vbuf,indent, separator);
			buffer = inner_vbuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Counts print as two-digit hex, so a bCnt of 3 appears as 0x03.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		if ((byte)5<bCnt)
		{
			 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i0 = 0; i0 < bCnt; ++i0)
		{
			// Null slots are skipped; every other slot prints an indexed header and then its own
			// fields.
			if (null == astItems[i0])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]",i0, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged; otherwise nested items are indented
			// one level deeper.
			if (0 > indent)
			{
				iRet = astItems[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astItems[i0].visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
			// bShowCnt and the show items are printed whatever the cut version, since visualize
			// takes no version parameter.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowCnt]", "0x{0:x2}", bShowCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		if ((byte)5<bShowCnt)
		{
			 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i0 = 0; i0 < bShowCnt; ++i0)
		{
			if (null == astShowItems[i0])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astShowItems]",i0, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = astShowItems[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astShowItems[i0].visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
				// The brief is printed from the byte array through printString.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBrief]", szBrief);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				return iRet;
			}
			public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if ((int)(0) == buffer.GetLength(0) || (size > buffer.GetLength(0)))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf_inner, ref sizeInfo);
				return iRet;
			}
			public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo; the
				// byte-array overload checks only emptiness and the size bound first.
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
	}
}
