/*
 * Serializes a record of level, degree, item data, mode, a friend id string, payment fields, a
 * start time and a version-gated flag to and from TDR byte buffers, and renders it as text. pack
 * writes the scalars in a fixed order, all 6 ItemList entries, and the string as a 4-byte length
 * followed by its bytes and a terminating zero. unpack reads that length and checks it against the
 * remaining input, the 64-byte array and the string's own terminator. load reads the same fields
 * with endian conversion off and takes the string as a fixed 64-byte block with no length prefix.
 * All three paths handle bIsProvingMode only when the adjusted cutVer is at least 231, and each
 * stops at the first failing step.
 */
namespace PkgCS
{
	public class CSSecStartData : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Equal to VERSION_bIsProvingMode. A cutVer of 0, or one clamped down to this value,
		/// therefore always includes the trailing flag byte.
		/// </summary>
		public static readonly uint CURRVERSION = 231;
		public ushort	wLevel;
		public byte	bDegree;
		/// <summary>
		/// Not used to limit ItemList: pack, unpack and load always move all 6 entries, whatever
		/// this count holds.
		/// </summary>
		public ushort	wItemCount;
		public uint[]	ItemList = new uint[6];
		public ushort	wMode;
		/// <summary>
		/// Holds a zero-terminated byte string of at most 63 bytes plus its terminator. pack
		/// rejects a longer one, and unpack rejects a length prefix above 64.
		/// </summary>
		public byte[]	szFriendOpenid = new byte[64];
		public byte	bHeroHelpFightPayType;
		public uint	dwHeroHelpFightPayValue;
		public ulong	tClientStartTime;
		/// <summary>
		/// Fields marked with this version exist only in layouts with cutVer at or above it.
		/// </summary>
		public static readonly uint VERSION_bIsProvingMode = 231;
		public byte	bIsProvingMode;
		public CSSecStartData()
		{
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
			{
				tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );
			if( ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		/// <summary>
		/// With an empty szFriendOpenid and cutVer 0, the output is 2+1+2+24+2 bytes of scalars and
		/// items, then 4 bytes of length and 1 zero byte, then 1+4+8 bytes of payment and time,
		/// plus 1 flag byte, for 50 bytes in total. With cutVer 230 the flag byte is left out,
		/// giving 49.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt16(wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt8(bDegree);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt16(wItemCount);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The count of 6 is fixed and matches the array size, so ItemList must keep at least 6
			// elements or this loop fails.
			for (int i0 = 0; i0 < 6; i0++ )
			{
				ret = destBuf.writeUInt32(ItemList[i0]);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}


			ret = destBuf.writeUInt16(wMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			
			// Remembers where the 4-byte length prefix goes. It is filled in only after the string
			// has been written and its size is known.
			int tmpRefer = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int usedSizeBeforePackCString = destBuf.getUsedSize();
			// Counts the bytes before the terminator. A value of 64 or more means the terminator
			// would not fit in the 64-byte field, so packing stops.
			int reaCByte = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendOpenid);
			if( reaCByte >= 64 )
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szFriendOpenid, reaCByte);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Writes the terminator separately, because writeCString is given only the reaCByte
			// string bytes.
			ret = destBuf.writeUInt8(0);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Length prefix = string bytes + 1 for the terminator. For "abcde", 6 is written back
			// at tmpRefer.
			uint cstrSize = (uint)(destBuf.getUsedSize() - usedSizeBeforePackCString);
			ret = destBuf.writeUInt32(cstrSize, tmpRefer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt8(bHeroHelpFightPayType);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt32(dwHeroHelpFightPayValue);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt64(tClientStartTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Older layouts end after tClientStartTime. Unpack and load mirror this test, so both
			// sides must use the same cutVer.
			if(VERSION_bIsProvingMode <= cutVer)
			{


			ret = destBuf.writeUInt8(bIsProvingMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			}
	
			return ret;
		}
		/// <summary>
		/// usedSize is set even on failure, so it reports how far reading got before the failing
		/// field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return tdr_ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16(ref wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt8(ref bDegree);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt16(ref wItemCount);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (int i0 = 0; i0 < 6; i0++ )
			{
				ret = srcBuf.readUInt32(ref ItemList[i0]);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}


			ret = srcBuf.readUInt16(ref wMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Each length is checked before any string bytes are read: it must fit in the
			// remaining input, must not exceed the 64-byte array, and must be at least 1, since
			// the terminator is always counted.
			uint csizeUnpackCString=0;
			ret = srcBuf.readUInt32(ref csizeUnpackCString);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			else if( (int)csizeUnpackCString >srcBuf.getLeftSize()) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if( (int)csizeUnpackCString >  szFriendOpenid.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if ( (uint)1  > csizeUnpackCString )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szFriendOpenid, (int)csizeUnpackCString);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			else if ( 0 != szFriendOpenid[ (int)csizeUnpackCString-1] )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			else 
			{
				// Also rejects an earlier zero inside the counted bytes: a prefix of 6 over
				// "ab\0de\0" gives a cstrlen of 2, and 2+1 ≠ 6.
				int   iReaCstrlength = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendOpenid);
				if (  csizeUnpackCString != (iReaCstrlength+1))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}


			ret = srcBuf.readUInt8(ref bHeroHelpFightPayType);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt32(ref dwHeroHelpFightPayValue);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt64(ref tClientStartTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(VERSION_bIsProvingMode <= cutVer)
			{


			ret = srcBuf.readUInt8(ref bIsProvingMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			}
			else
			{
				// When the layout has no flag byte, the field is reset to 0 rather than keeping
				// the value it held before the call.
				bIsProvingMode = 0;
			}
	
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return tdr_ret;
		}
		/// <summary>
		/// This layout has no length prefix for the string. Because of that, its bytes differ from
		/// what pack writes, and unpack is the reader that matches pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16(ref wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt8(ref bDegree);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt16(ref wItemCount);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (int i0 = 0; i0 < 6; i0++ )
			{
				ret = srcBuf.readUInt32(ref ItemList[i0]);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}


			ret = srcBuf.readUInt16(ref wMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Reads the whole 64-byte field whatever the string length, so the next field always
			// starts 64 bytes later.
			int cstrcstrSzFriendOpenid=64;
			ret = srcBuf.readCString(ref szFriendOpenid, cstrcstrSzFriendOpenid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt8(ref bHeroHelpFightPayType);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt32(ref dwHeroHelpFightPayValue);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt64(ref tClientStartTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(VERSION_bIsProvingMode <= cutVer)
			{


			ret = srcBuf.readUInt8(ref bIsProvingMode);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			}
			else
			{
				bIsProvingMode = 0;
			}
	
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[wLevel]", "{0:d}", wLevel) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bDegree]", "0x{0:x2}", bDegree) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[wItemCount]", "{0:d}", wItemCount) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			// Writes the array label with its element count. The loop below then appends each
			// value, preceded by a space, and a separator closes the line.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemList]", (long)6);
			 if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			for (int i0 = 0; i0 < 6; i0++)
			{
				ret = destBuf.sprintf(" {0:d}", ItemList[i0]);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}
			
			ret = destBuf.sprintf("{0}", separator);
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[wMode]", "{0:d}", wMode) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFriendOpenid]", szFriendOpenid) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bHeroHelpFightPayType]", "0x{0:x2}", bHeroHelpFightPayType) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[dwHeroHelpFightPayValue]", "{0:d}", dwHeroHelpFightPayValue) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientStartTime]", tClientStartTime) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			// Printed whatever the cutVer, because visualize has no version and shows the field's
			// current value, which is 0 after an unpack or load of an older layout.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bIsProvingMode]", "0x{0:x2}", bIsProvingMode) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
	
			return ret;
		}
		/// <summary>
		/// Rejects an empty array, or a size larger than the array, before building a read buffer.
		/// Past that, the result comes from the buffer overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo );
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this struct, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
	
 }
