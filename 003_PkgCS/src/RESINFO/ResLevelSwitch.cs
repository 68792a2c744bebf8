/*
 * Holds one record made of two 16-bit numbers and six fixed-capacity, zero-terminated byte
 * strings, and converts it to and from byte buffers in two layouts. pack writes the fields in
 * declaration order and gives every string a 4-byte length prefix, which is filled in after the
 * string is written. unpack reads that layout back, checking bounds and terminators. load reads a
 * different layout in which each string fills its full array size and has no prefix. Each
 * byte-array overload checks the buffer, wraps it in a TDR buffer and hands off to the
 * buffer-based overload, while visualize prints the same fields as text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResLevelSwitch : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so every cutVer given to pack, unpack or load ends up as 1 after
		/// normalization: 0 becomes 1, 7 becomes 1, and 1 stays 1. No field depends on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// pack, unpack, load and visualize each handle the fields in this declaration order,
		/// hard-coded in each method, so adding or moving a field means editing all four.
		/// </summary>
		public ushort wLevelID;
		public byte[] szStartTime;
		public byte[] szFinishTime;
		public byte[] szSceneName;
		public byte[] szDisplayName;
		public ushort wAreaID;
		public byte[] szAreaName;
		public byte[] szAreaIconName;
		/// <summary>
		/// These capacities are the string limits the codec enforces: pack rejects lengths at or
		/// above them, unpack rejects prefixes above them, and load reads exactly that many bytes
		/// per string. Changing a capacity means changing the matching literal in each of those
		/// methods.
		/// </summary>
		public ResLevelSwitch()
		{
			szStartTime = new byte[64];
			szFinishTime = new byte[64];
			szSceneName = new byte[32];
			szDisplayName = new byte[32];
			szAreaName = new byte[16];
			szAreaIconName = new byte[16];
		}
		/// <summary>
		/// Returns success without touching any field, so a reused instance keeps whatever a
		/// previous unpack or load left in its arrays.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before building a
		/// TdrWriteBuf over the first size bytes. buffer and usedSize are written back only on
		/// success; on failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_INPUT_INVALID;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{                   
				// buffer is reassigned from the write buffer's begin pointer, which is why it is
				// passed by ref.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalizes the requested version: 0 means the current version, and anything newer
			// than CURRVERSION is cut down to it.
			if(cutVer == 0 || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(unchecked(cutVer < BASEVERSION))
				return TdrError.ErrorType.TDR_ERR_CUTVER_IS_TOO_SMALL;

			iRet = destBuf.writeUInt16(wLevelID); ;

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;            

			// Each string is written as a 4-byte length, then its bytes, then a zero byte. The
			// offset before the reserved slot is kept so the length can be patched in after the
			// string is written, and the offset after the slot marks where the counted bytes
			// begin.
			var iRemainSizeBeforestszStartTimeConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszStartTimeConstCount= destBuf.getUsedSize();
			// The limit is one below the 64-byte capacity so the terminator, which the prefix
			// counts, still fits. This keeps the prefix within what unpack accepts for this array.
			int iStartTimeLen = TdrTypeUtil.cstrlen(szStartTime);
			if( iStartTimeLen >= 64 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szStartTime,iStartTimeLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			// The zero byte is written explicitly and counted in the prefix, because unpack
			// requires the last counted byte to be zero.
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			// The prefix counts the string bytes plus the terminator. For "Map01", cstrlen is 5,
			// so 6 bytes follow the slot and 6 is written at the saved offset; the whole field
			// takes 10 bytes.
			var iInfoSizeAfterstszStartTime = destBuf.getUsedSize() - iRemainSizeAfterstszStartTimeConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszStartTime, iRemainSizeBeforestszStartTimeConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeBeforestszFinishTimeConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszFinishTimeConstCount= destBuf.getUsedSize();
			int iFinishTimeLen = TdrTypeUtil.cstrlen(szFinishTime);
			if( iFinishTimeLen >= 64 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szFinishTime,iFinishTimeLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			var iInfoSizeAfterstszFinishTime = destBuf.getUsedSize() - iRemainSizeAfterstszFinishTimeConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszFinishTime, iRemainSizeBeforestszFinishTimeConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Same sequence as the start time, but with a 32-byte capacity, so at most 31
			// characters plus the zero.
			var iRemainSizeBeforestszSceneNameConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszSceneNameConstCount= destBuf.getUsedSize();
			int iSceneNameLen = TdrTypeUtil.cstrlen(szSceneName);
			if( iSceneNameLen >= 32 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szSceneName,iSceneNameLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			var iInfoSizeAfterstszSceneName = destBuf.getUsedSize() - iRemainSizeAfterstszSceneNameConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszSceneName, iRemainSizeBeforestszSceneNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Same 32-byte limit as the scene name.
			var iRemainSizeBeforestszDisplayNameConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszDisplayNameConstCount= destBuf.getUsedSize();
			int iDisplayNameLen = TdrTypeUtil.cstrlen(szDisplayName);
			if( iDisplayNameLen >= 32 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szDisplayName,iDisplayNameLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			var iInfoSizeAfterstszDisplayName = destBuf.getUsedSize() - iRemainSizeAfterstszDisplayNameConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszDisplayName, iRemainSizeBeforestszDisplayNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// wAreaID sits between the display name and the area name, and unpack and load read it
			// at that same point.
			iRet = destBuf.writeUInt16(wAreaID); ;

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;            

			// Area strings have a 16-byte capacity, so at most 15 characters plus the zero are
			// accepted.
			var iRemainSizeBeforestszAreaNameConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszAreaNameConstCount= destBuf.getUsedSize();
			int iAreaNameLen = TdrTypeUtil.cstrlen(szAreaName);
			if( iAreaNameLen >= 16 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szAreaName,iAreaNameLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			var iInfoSizeAfterstszAreaName = destBuf.getUsedSize() - iRemainSizeAfterstszAreaNameConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszAreaName, iRemainSizeBeforestszAreaNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeBeforestszAreaIconNameConstCount = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint)); 
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			var iRemainSizeAfterstszAreaIconNameConstCount= destBuf.getUsedSize();
			int iAreaIconNameLen = TdrTypeUtil.cstrlen(szAreaIconName);
			if( iAreaIconNameLen >= 16 )
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}
			iRet = destBuf.writeCString(szAreaIconName,iAreaIconNameLen);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
			iRet = destBuf.writeUInt8(0) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			return iRet ;
			var iInfoSizeAfterstszAreaIconName = destBuf.getUsedSize() - iRemainSizeAfterstszAreaIconNameConstCount;
			iRet = destBuf.writeUInt32((uint) iInfoSizeAfterstszAreaIconName, iRemainSizeBeforestszAreaIconNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			// Reached only after every write succeeded, so iRet is TDR_NO_ERROR here.
			return iRet ;
		}

		/// <summary>
		/// Same input checks as pack, but usedSize is set whether or not the inner unpack succeeds.
		/// After a failure it reports the read buffer's used size at the point where reading
		/// stopped.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_INPUT_INVALID;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(unchecked(cutVer < BASEVERSION))
				return TdrError.ErrorType.TDR_ERR_CUTVER_IS_TOO_SMALL;

			// Fields are read in the order pack wrote them; a buffer in load's fixed-size layout
			// would not parse here.
			iRet = srcBuf.readUInt16(ref wLevelID); ;

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;            

			uint iInfoSizeBeforestszStartTimeConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszStartTimeConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The checks run in a fixed order. A prefix larger than the unread bytes gives
			// TDR_ERR_LACK_OF_DATA, one larger than the 64-byte array gives
			// TDR_ERR_OUT_OF_STRING_LEN, and zero gives TDR_ERR_WRONG_STR_LEN, since even an empty
			// string carries its zero byte. Passing all three keeps the index prefix - 1 used
			// below inside the array.
			if(unchecked((int)iInfoSizeBeforestszStartTimeConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszStartTimeConstCount > szStartTime.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszStartTimeConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szStartTime, (int)iInfoSizeBeforestszStartTimeConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			// The last counted byte must be the terminator that pack writes.
			if( unchecked(0 != szStartTime[iInfoSizeBeforestszStartTimeConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// cstrlen stops at the first zero, so adding 1 must give back the prefix. Bytes
			// "Map01\0" with prefix 6 pass, while "Ma\0p1\0" gives 3 and fails with
			// TDR_ERR_NO_TAILING_ZERO because of the zero inside the string.
			int iStartTimeLen = TdrTypeUtil.cstrlen(szStartTime) + 1;
			if(unchecked(iInfoSizeBeforestszStartTimeConstCount != iStartTimeLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// The finish time goes through the same checks against its 64-byte array.
			uint iInfoSizeBeforestszFinishTimeConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszFinishTimeConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if(unchecked((int)iInfoSizeBeforestszFinishTimeConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszFinishTimeConstCount > szFinishTime.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszFinishTimeConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szFinishTime, (int)iInfoSizeBeforestszFinishTimeConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			if( unchecked(0 != szFinishTime[iInfoSizeBeforestszFinishTimeConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			int iFinishTimeLen = TdrTypeUtil.cstrlen(szFinishTime) + 1;
			if(unchecked(iInfoSizeBeforestszFinishTimeConstCount != iFinishTimeLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// Scene name checks, bounded by its 32-byte array.
			uint iInfoSizeBeforestszSceneNameConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszSceneNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if(unchecked((int)iInfoSizeBeforestszSceneNameConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszSceneNameConstCount > szSceneName.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszSceneNameConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szSceneName, (int)iInfoSizeBeforestszSceneNameConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			if( unchecked(0 != szSceneName[iInfoSizeBeforestszSceneNameConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			int iSceneNameLen = TdrTypeUtil.cstrlen(szSceneName) + 1;
			if(unchecked(iInfoSizeBeforestszSceneNameConstCount != iSceneNameLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// Display name checks, bounded by its 32-byte array.
			uint iInfoSizeBeforestszDisplayNameConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszDisplayNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if(unchecked((int)iInfoSizeBeforestszDisplayNameConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszDisplayNameConstCount > szDisplayName.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszDisplayNameConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szDisplayName, (int)iInfoSizeBeforestszDisplayNameConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			if( unchecked(0 != szDisplayName[iInfoSizeBeforestszDisplayNameConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			int iDisplayNameLen = TdrTypeUtil.cstrlen(szDisplayName) + 1;
			if(unchecked(iInfoSizeBeforestszDisplayNameConstCount != iDisplayNameLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// Read at the same point pack wrote it, between the display name and the area name.
			iRet = srcBuf.readUInt16(ref wAreaID); ;

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;            

			// Area name checks, bounded by its 16-byte array.
			uint iInfoSizeBeforestszAreaNameConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszAreaNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if(unchecked((int)iInfoSizeBeforestszAreaNameConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszAreaNameConstCount > szAreaName.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszAreaNameConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szAreaName, (int)iInfoSizeBeforestszAreaNameConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			if( unchecked(0 != szAreaName[iInfoSizeBeforestszAreaNameConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			int iAreaNameLen = TdrTypeUtil.cstrlen(szAreaName) + 1;
			if(unchecked(iInfoSizeBeforestszAreaNameConstCount != iAreaNameLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			// Area icon name checks, bounded by its 16-byte array; this is the last field.
			uint iInfoSizeBeforestszAreaIconNameConstCount = 0 ;
			iRet = srcBuf.readUInt32(ref iInfoSizeBeforestszAreaIconNameConstCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if(unchecked((int)iInfoSizeBeforestszAreaIconNameConstCount > srcBuf.getLeftSize()))
			{
				return TdrError.ErrorType.TDR_ERR_LACK_OF_DATA;
			}
			if(unchecked((int)iInfoSizeBeforestszAreaIconNameConstCount > szAreaIconName.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_OUT_OF_STRING_LEN;
			}

			if(unchecked(1 > iInfoSizeBeforestszAreaIconNameConstCount))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_STR_LEN;
			}

			iRet = srcBuf.readCString(ref szAreaIconName, (int)iInfoSizeBeforestszAreaIconNameConstCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet ;
			}
			if( unchecked(0 != szAreaIconName[iInfoSizeBeforestszAreaIconNameConstCount - 1]))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}
			int iAreaIconNameLen = TdrTypeUtil.cstrlen(szAreaIconName) + 1;
			if(unchecked(iInfoSizeBeforestszAreaIconNameConstCount != iAreaIconNameLen))
			{
				iRet = TdrError.ErrorType.TDR_ERR_NO_TAILING_ZERO;
				return iRet;
			}

			// Reached only when every field passed its checks, so iRet is TDR_NO_ERROR.
			return iRet ;
		}
		/// <summary>
		/// Same wrapper pattern as unpack but reads load's fixed-size layout; usedSize is set even
		/// on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_INPUT_INVALID;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so every field in this method is read with the buffer's
			// endian handling turned off; nothing here turns it back on.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(unchecked(cutVer < BASEVERSION))
				return TdrError.ErrorType.TDR_ERR_CUTVER_IS_TOO_SMALL;
			iRet = srcBuf.readUInt16(ref wLevelID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			// Unlike unpack, strings have no length prefix and each takes its full capacity, so
			// offsets are fixed. wLevelID is at 0–1, start time at 2–65, finish time at 66–129,
			// scene name at 130–161, display name at 162–193, wAreaID at 194–195, area name at
			// 196–211 and icon name at 212–227, for 228 bytes in all.
			int iStartTimeSize = 64;              
			iRet = srcBuf.readCString(ref szStartTime, iStartTimeSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			int iFinishTimeSize = 64;              
			iRet = srcBuf.readCString(ref szFinishTime, iFinishTimeSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			int iSceneNameSize = 32;              
			iRet = srcBuf.readCString(ref szSceneName, iSceneNameSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			int iDisplayNameSize = 32;              
			iRet = srcBuf.readCString(ref szDisplayName, iDisplayNameSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt16(ref wAreaID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			int iAreaNameSize = 16;              
			iRet = srcBuf.readCString(ref szAreaName, iAreaNameSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			int iAreaIconNameSize = 16;              
			iRet = srcBuf.readCString(ref szAreaIconName, iAreaIconNameSize);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf so the text holds only this record. buffer is assigned even
		/// when a field fails to print, giving whatever text was produced up to that point.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each line carries the bracketed field name. Numbers are formatted with "{0:d}" and
			// byte arrays go through printString, in pack's field order, and the first print that
			// fails stops the rest.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelID]", "{0:d}", wLevelID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartTime]", szStartTime);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFinishTime]", szFinishTime);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSceneName]", szSceneName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayName]", szDisplayName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAreaID]", "{0:d}", wAreaID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAreaName]", szAreaName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAreaIconName]", szAreaIconName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Checks the buffer length and size, wraps the first size bytes in a TdrReadBuf, and
		/// returns whatever the buffer-based overload reports, leaving sizeInfo to that overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_INPUT_INVALID ;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo) ;
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER ;
		}
	}
}
