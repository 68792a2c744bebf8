/*
 * Serializes a counted list of up to 30 member-info records: a one-byte count bCnt followed by
 * that many CSMemberInfo entries from the preallocated astMember array. The byte-array wrappers
 * validate the array and call the TdrWriteBuf/TdrReadBuf overloads. pack, unpack and visualize
 * honour bCnt, while load reads all 30 slots after the count. bCnt and astMember are shared state,
 * so bCnt has to match the number of filled slots for pack and visualize to emit the right
 * entries.
 */
using tsf4g_tdr_csharp;




namespace PkgCS
{
	public class CSMemberStateReq : tsf4g_csharp_interface
	{
		public CSMemberStateReq()
		{
			// All 30 slots are allocated up front so unpack and load can fill astMember[i] in
			// place. This array length has to stay equal to the literal 30 bound used by every
			// method below.
			astMember = new CSMemberInfo[30];
			for (int i=0; i<30; ++i)
			{
				astMember[i] = new CSMemberInfo();
			}
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == retCode)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return retCode;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			


			// The count is written before the 30-entry bound is checked. With bCnt 31, the write
			// buffer already holds the count byte when TDR_ERR_REFER_SURPASS_COUNT comes back, but
			// the byte-array wrapper then leaves buffer and usedSize unchanged.
			iRet = destBuf.writeUInt8(bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	



			if (30 < bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Only the first bCnt entries are packed. With bCnt 3, astMember[0] to astMember[2] go
			// out and slots 3 to 29 are ignored, whatever they hold.
			for (int i=0; i<bCnt; i++)
			{
				iRet = astMember[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			} // end of for


			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return retCode;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt8(ref bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	



			// This check runs after the count is read but before any entry is read. A count above
			// 30 therefore fails without touching astMember, though bCnt has already been
			// overwritten with the bad value.
			if (30 < bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			// Entries are filled in place, so slots at or beyond bCnt keep whatever data they held
			// before.
			for (int i = 0; i < bCnt; i++)
			{
				iRet = astMember[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;

		}
		
		public TdrError.ErrorType load(ref byte[] buffer,
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return retCode;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian before reading and the fixed 30-entry loop are what set load apart
			// from unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// load reads all 30 slots whatever bCnt says, so its input must hold the count byte
			// followed by 30 complete entries. bCnt is stored here but not range-checked.
			int iMemberCount = 30;
			for (int i = 0; i < iMemberCount; i++)
			{
				iRet = astMember[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;

		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType retCode = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return retCode;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
												int indent,
												char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	


			
			if (30 < bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i=0; i < bCnt; i++)
			{
				// Null slots are skipped with no output, so the printed indices have gaps if a
				// caller set an entry to null.
				if (null == astMember[i])
				{
					continue;
				}

				// Each entry's header carries its index i. Its fields nest one level deeper unless
				// indent is negative, in which case the same indent is passed down.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMember]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = astMember[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astMember[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			} // end of for

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return retCode;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
			// leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		public byte bCnt;
		public CSMemberInfo[] astMember;
	};
} // end of namespace PkgCS
