/*
 * Converts a detect report record to and from bytes with the tsf4g TDR library: a level byte, a
 * map id, a position, two fixed-capacity zero-terminated strings, up to five resource entries
 * counted by bResCnt, and a troops record. pack writes the fields in declaration order, putting a
 * uint32 length before each string, and unpack reads the same order back and checks each length.
 * load reads a different, fixed-width layout with no length prefixes. The byte[] overloads wrap
 * the array in a buffer and report bytes consumed, and visualize produces an indented text dump.
 * Each step returns the first error code it meets.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	// 侦查战报信息整体结构体
	public class DETECT_REPORT_DETAIL : tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load all bound cutVer by these two constants. Both are 1, so any
		/// accepted cutVer ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bLevel;
		public uint dwMapId;
		public PosData stPos;
		/// <summary>
		/// Holds a zero-terminated string in 20 bytes, so at most 19 content bytes. pack rejects a
		/// length of 20 or more.
		/// </summary>
		public byte[] szGangName;
		public byte[] szName;
		/// <summary>
		/// Number of astDetectResInfo slots in use for pack, unpack and visualize. Any value above
		/// 5 fails with TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte bResCnt;
		public DETECT_RES_INFO[] astDetectResInfo;
		public TROOPS_INFO stTroopsInfo;

		/// <summary>
		/// Allocates every nested record and both arrays at their fixed capacities, so construct,
		/// unpack and load can write into them without null checks.
		/// </summary>
		public DETECT_REPORT_DETAIL()
		{
			stPos = new PosData();
			szGangName = new byte[20];
			szName = new byte[64];
			astDetectResInfo = new DETECT_RES_INFO[5];
			for (int i = 0; i < 5; i++)
			{
				astDetectResInfo[i] = new DETECT_RES_INFO();
			}
			stTroopsInfo = new TROOPS_INFO();
		}

		/// <summary>
		/// Zeroes the scalar fields and calls construct on the position, all five resource slots
		/// and the troops record. The string byte arrays are not touched.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			bLevel = (byte)0;
			dwMapId = (uint)0;
			iRet = stPos.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			bResCnt = (byte)0;
			for (int i = 0; i < 5; i++)
			{
				iRet = astDetectResInfo[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = stTroopsInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// The buffer and usedSize are updated only when packing succeeds. On failure the caller's
		/// array and usedSize are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 0 becomes
			// 1 and 7 becomes 1. A value that is still below BASEVERSION is then rejected.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stPos.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Remembers where the 4-byte length goes, reserves it, writes the string and its
			// terminator, then writes the measured length back into that slot. For "abc", cstrlen
			// is 3 and 3 bytes plus a zero are written, so the prefix holds 4.
			int szGangName_LenOff;
 			szGangName_LenOff = destBuf.getUsedSize();
 			iRet = destBuf.reserve(sizeof(uint));
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			int szGangName_pos = destBuf.getUsedSize();
			int szGangName_size;
 			szGangName_size = TdrTypeUtil.cstrlen(szGangName);
 			// A limit of 20 keeps the terminator inside the 20-byte array, which is also the
 			// largest length unpack accepts.
 			if( szGangName_size >= 20 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			} 			
 			iRet = destBuf.writeCString(szGangName, szGangName_size);
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 	
 			// The terminator counts toward the prefixed length, because unpack requires the last
 			// byte read to be zero.
 			iRet = destBuf.writeUInt8((byte)0);
 			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			int szGangName_LenSz;
 			szGangName_LenSz = destBuf.getUsedSize() - szGangName_pos;
 			iRet = destBuf.writeUInt32((uint)szGangName_LenSz, szGangName_LenOff);
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
			// szName uses the same length-prefixed scheme with a 64-byte capacity, so it holds at
			// most 63 content bytes.
			int szName_LenOff;
 			szName_LenOff = destBuf.getUsedSize();
 			iRet = destBuf.reserve(sizeof(uint));
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			int szName_pos = destBuf.getUsedSize();
			int szName_size;
 			szName_size = TdrTypeUtil.cstrlen(szName);
 			if( szName_size >= 64 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			} 			
 			iRet = destBuf.writeCString(szName, szName_size);
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 	
 			iRet = destBuf.writeUInt8((byte)0);
 			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			int szName_LenSz;
 			szName_LenSz = destBuf.getUsedSize() - szName_pos;
 			iRet = destBuf.writeUInt32((uint)szName_LenSz, szName_LenOff);
 			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}

			iRet = destBuf.writeUInt8(bResCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count of zero writes no entries. A count above 5 fails after the count byte has
			// already been written, so destBuf keeps the partial output.
			if (0 == bResCnt)
			{
 			}
			else if (5 < bResCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			else
			{
			int i;
			for (i = 0; i < bResCnt; i++)
			{
				iRet = astDetectResInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 			}

			iRet = stTroopsInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, and then shows how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stPos.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


 			uint szGangName_LenSz = 0;
 			iRet = srcBuf.readUInt32(ref szGangName_LenSz);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			// Checks run in this order. The length must fit in the remaining input, must fit in
 			// the 20-byte array, and must be at least 1 for the terminator. For "abc" the length
 			// is 4.
 			if ((int)szGangName_LenSz > srcBuf.getLeftSize())
 			{
 				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
 			}
 			if ((int)szGangName_LenSz > szGangName.GetLength(0))
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
 			}
 			if (szGangName_LenSz < 1)
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
 			}
 			iRet = srcBuf.readCString(ref szGangName, (int)(szGangName_LenSz));
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			// The last byte must be zero, and the first zero must be that last byte. For example,
 			// length 4 with bytes a,0,c,0 gives cstrlen+1 = 2, which is not 4, so the length
 			// conflicts.
 			if (0 != szGangName[szGangName_LenSz - 1])
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
 			}
 			else
 			{
 				int szGangName_Strlen;
 				szGangName_Strlen = TdrTypeUtil.cstrlen(szGangName) + 1;
 				if (szGangName_LenSz != szGangName_Strlen)
 				{
 					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
 				}
 			}
 			uint szName_LenSz = 0;
 			iRet = srcBuf.readUInt32(ref szName_LenSz);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			// Same validation as for szGangName, against the 64-byte capacity.
 			if ((int)szName_LenSz > srcBuf.getLeftSize())
 			{
 				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
 			}
 			if ((int)szName_LenSz > szName.GetLength(0))
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
 			}
 			if (szName_LenSz < 1)
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
 			}
 			iRet = srcBuf.readCString(ref szName, (int)(szName_LenSz));
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}
 			if (0 != szName[szName_LenSz - 1])
 			{
 				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
 			}
 			else
 			{
 				int szName_Strlen;
 				szName_Strlen = TdrTypeUtil.cstrlen(szName) + 1;
 				if (szName_LenSz != szName_Strlen)
 				{
 					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
 				}
 			}

			// The count is read before the entries it covers. The same 0 and above-5 rules as in
			// pack decide how many entries are read.
			iRet = srcBuf.readUInt8(ref bResCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 == bResCnt)
			{
 			}
			else if (5 < bResCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			else
			{
			int i;
			for (i = 0; i < bResCnt; i++)
			{
				iRet = astDetectResInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 			}

			iRet = stTroopsInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads a fixed-width image rather than the packed format. disableEndian is called on the
		/// reader before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwMapId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stPos.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

 			// Reads exactly 20 bytes into szGangName, whatever the string content is. No length
 			// prefix is read and no terminator check is made.
 			int szGangName_Len = 20;
 			iRet = srcBuf.readCString(ref szGangName, szGangName_Len);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}

 			// Reads exactly 64 bytes for szName, in the same fixed-width way.
 			int szName_Len = 64;
 			iRet = srcBuf.readCString(ref szName, szName_Len);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}

			iRet = srcBuf.readUInt8(ref bResCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            {
    // All five slots are loaded no matter what bResCnt says, so this layout always has the same
    // size.
    int i;
    for (i = 0; i < 5; i++)
    {
				iRet = astDetectResInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 			}

			iRet = stTroopsInfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf. buffer is assigned even if visualizing failed
		/// partway, so it may hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf vbuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref vbuf, indent, separator);
			buffer = vbuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", bLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapId]", "{0:d}", dwMapId);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
 			{
 				return iRet;
 			}
 			// A negative indent is passed to nested records unchanged. A non-negative indent is
 			// raised by one, so nested fields print one level deeper.
 			if (0 > indent)
 			{
 				iRet = stPos.visualize(ref destBuf, indent, separator);
 			}
 			else
 			{
 				iRet = stPos.visualize(ref destBuf, indent + 1, separator);
 			}
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}



 			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}



 			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResCnt]", "0x{0:x2}", bResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Only the first bResCnt slots are printed. A count above 5 stops the dump with
			// TDR_ERR_REFER_SURPASS_COUNT after the count line has been written.
			if (0 == bResCnt)
			{
 			}
			else if (5 < bResCnt)
            {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			else
			{
			int i;
			for (i = 0; i < bResCnt; i++)
			{
				// Null slots are skipped without printing a header.
				if(null == astDetectResInfo[i])
				{
                    continue;
				}
 				// The slot index i is passed in along with the field name when each entry's header
 				// is printed.
 				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDetectResInfo]", i, true);
 				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
 				{
 					return iRet;
 				}
 				if (0 > indent)
 				{
 					iRet = astDetectResInfo[i].visualize(ref destBuf, indent, separator);
 				}
 				else
 				{
 					iRet = astDetectResInfo[i].visualize(ref destBuf, indent + 1, separator);
 				}
 				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 				{
 					return iRet;
 				}
			}
 			}

 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTroopsInfo]", true);
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
 			{
 				return iRet;
 			}
 			if (0 > indent)
 			{
 				iRet = stTroopsInfo.visualize(ref destBuf, indent, separator);
 			}
 			else
 			{
 				iRet = stTroopsInfo.visualize(ref destBuf, indent + 1, separator);
 			}
 			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
 			{
 				return iRet;
 			}

			return iRet;
		}

		/// <summary>
		/// Wraps the array in a reader and delegates. Because the delegate always fails, sizeInfo
		/// is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
 	}
}
