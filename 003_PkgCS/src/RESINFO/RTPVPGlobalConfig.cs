/*
 * Holds one fixed set of configuration values and moves it between memory and a byte buffer in
 * three forms. pack and unpack use a format where each of the three strings carries a 4-byte
 * length prefix. load reads a fixed-width layout where each string fills its whole array.
 * visualize renders the fields as text. Every path handles the fields in the same order, from
 * wIndex through nIsEnchanting, and then the two PvpLuoboUpgrade entries, which handle themselves
 * through the same-named calls. Each step returns the first non-TDR_NO_ERROR code it meets and
 * stops there, so fields handled before the failing one keep their new values.
 */
using System.Text;

namespace RESINFO
{
	/// <summary>
	/// Fulfils tsf4g_csharp_interface through the construct, pack, unpack, load, visualize and
	/// getSizeInfo members below, each of which reports its outcome as a TdrError.ErrorType rather
	/// than by throwing.
	/// </summary>
	public class RTPVPGlobalConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every array at the fixed capacity that the pack, unpack and load checks
		/// measure against: 32, 128 and 256 bytes for the strings, and 2 entries for
		/// astLevelUpDatas.
		/// </summary>
		public RTPVPGlobalConfig ()
		{
			szDailyAwardTime = new byte[32];
			szMailTitle = new byte[128];
			szMailContent = new byte[256];
			// Every slot is filled right away, because construct, pack, unpack and load call into
			// each entry without checking for null.
			astLevelUpDatas = new PvpLuoboUpgrade[2];
			for(int i=0;i<2; ++i)
			{
				astLevelUpDatas[i] = new PvpLuoboUpgrade();
			}
		}

		/// <summary>
		/// Resets the scalar fields to 0 and writes the text "0" into the two mail strings, then
		/// has each upgrade entry reset itself. It returns the first error from an entry, or
		/// TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 


			this.wIndex = (ushort)0;


			this.iTowerSelectTime = (int)0;


			string szDefautlBuff_szMailTitle="0";
			byte[] bDefaultBuf_szMailTitle = System.Text.Encoding.ASCII.GetBytes(szDefautlBuff_szMailTitle);
			// The default must leave room for a terminating zero. For "0" the encoded length is 1,
			// which is not greater than 128 - 1 = 127 or 256 - 1 = 255, so both mail checks pass.
			if (bDefaultBuf_szMailTitle.GetLength(0) > szMailTitle.GetLength(0) - 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// Only the default's own bytes are written, here just index 0. The bytes after it keep
			// their current contents, which are zeros on a freshly constructed object, so they
			// serve as the terminator.
			for (int i = 0; i < bDefaultBuf_szMailTitle.GetLength(0); ++i)
			{
				szMailTitle[i]  = bDefaultBuf_szMailTitle[i];
			}


			string szDefautlBuff_szMailContent="0";
			byte[] bDefaultBuf_szMailContent = System.Text.Encoding.ASCII.GetBytes(szDefautlBuff_szMailContent);
			if (bDefaultBuf_szMailContent.GetLength(0) > szMailContent.GetLength(0) - 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			for (int i = 0; i < bDefaultBuf_szMailContent.GetLength(0); ++i)
			{
				szMailContent[i]  = bDefaultBuf_szMailContent[i];
			}


			this.iSendWageDelay = (int)0;


			this.iCallMonsterWageRate = (int)0;


			this.iFirstWage = (int)0;


			this.iMaxMoney = (int)0;


			this.iMaxWage = (int)0;


			this.iFirstPvpScore = (int)0;


			this.iTowerCntLimit = (int)0;


			this.iLevelLimit = (int)0;


			this.iTowerLevel = (int)0;


			this.iTowerColorLevel = (int)0;


			this.nIsEnchanting = (short)0;



			// Entries are reset in index order, and a failure in entry 0 leaves entry 1 untouched.
			for (int i = 0; i < 2; i++)
			{
				ret = astLevelUpDatas[i].construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Rejects a null or empty buffer, and a size larger than the array. It then packs through
		/// a TdrWriteBuf limited to size bytes. buffer and usedSize are replaced only on success,
		/// so a failed call leaves usedSize as the caller passed it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The buffer reference is taken back from the writer after packing, in case the
				// writer now holds a different array.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order. Each string is written as a 4-byte length
		/// followed by its bytes and a zero terminator. With every string empty, the fields of this
		/// class take 2 + (4+1) + 4 + (4+1) + (4+1) + 10*4 + 2 = 63 bytes, followed by whatever the
		/// two upgrade entries write.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both constants at
			// 1, every input ends as 1, so the TDR_ERR_CUTVER_TOO_SMALL branch below is not
			// reached.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			};

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// unpack reads fields in exactly this order, so reordering or adding a field here must
			// be mirrored there.
			ret = destBuf.writeUInt16(this.wIndex)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				// The position before the 4-byte length slot is recorded so the slot can be filled
				// in after the string's size is known.
				int iCurUsedSize2 = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iCurUsedSize1 = destBuf.getUsedSize();

				// cstrlen counts bytes up to the first zero. The text must be shorter than the
				// 32-byte array so that, together with its terminator, it still fits on unpack.
				int iLengthstr = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDailyAwardTime);
				if(!( iLengthstr < 32))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				ret = destBuf.writeCString(this.szDailyAwardTime, iLengthstr);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// The terminator is written explicitly rather than copied from the array, so the
				// wire always carries exactly one zero at the end of the string.
				ret = destBuf.writeUInt8((byte)0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// The stored length counts the text plus its terminator. For "0" that is 2. The
				// value is written into the reserved slot at iCurUsedSize2 without moving the
				// write position.
				int CountInfo = destBuf.getUsedSize() - iCurUsedSize1;
				ret = destBuf.writeUInt32((uint)CountInfo, iCurUsedSize2);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}




			ret = destBuf.writeInt32(this.iTowerSelectTime)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				int iCurUsedSize2 = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iCurUsedSize1 = destBuf.getUsedSize();

				// Same length-prefixed layout as szDailyAwardTime, with the limit at the 128-byte
				// capacity of szMailTitle, so at most 127 text bytes.
				int iLengthstr = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMailTitle);
				if(!( iLengthstr < 128))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				ret = destBuf.writeCString(this.szMailTitle, iLengthstr);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				ret = destBuf.writeUInt8((byte)0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int CountInfo = destBuf.getUsedSize() - iCurUsedSize1;
				ret = destBuf.writeUInt32((uint)CountInfo, iCurUsedSize2);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}



			{
				int iCurUsedSize2 = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int iCurUsedSize1 = destBuf.getUsedSize();

				// The limit matches the 256-byte array, so at most 255 text bytes plus the
				// terminator.
				int iLengthstr = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMailContent);
				if(!( iLengthstr < 256))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				ret = destBuf.writeCString(this.szMailContent, iLengthstr);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				ret = destBuf.writeUInt8((byte)0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				int CountInfo = destBuf.getUsedSize() - iCurUsedSize1;
				ret = destBuf.writeUInt32((uint)CountInfo, iCurUsedSize2);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}




			// From here the fixed-size numbers follow in a set order: ten 4-byte ints, then one
			// 2-byte short.
			ret = destBuf.writeInt32(this.iSendWageDelay)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iCallMonsterWageRate)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iFirstWage)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iMaxMoney)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iMaxWage)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iFirstPvpScore)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iTowerCntLimit)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iLevelLimit)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iTowerLevel)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt32(this.iTowerColorLevel)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = destBuf.writeInt16(this.nIsEnchanting)
			;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				// Each entry is packed with the same clamped cutVer, directly after nIsEnchanting.
				for (int i = 0; i < 2; i++)
				{
					ret = astLevelUpDatas[i].pack(ref destBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}


			return ret;
		}


		/// <summary>
		/// Validates the buffer the same way as pack, then reads through a TdrReadBuf limited to
		/// size bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it then shows how far reading got
			// before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the layout written by pack, field by field, into this object. On failure, fields
		/// read before the error keep their new values, and later fields keep their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			};

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			ret = srcBuf.readUInt16(ref this.wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				// The 4-byte prefix gives the string's byte count including the terminator, as
				// written by pack.
				uint iCountInfo = 0;
				ret = srcBuf.readUInt32( ref iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// The count is checked against the bytes still unread before anything is copied,
				// so a prefix larger than the buffer fails with TDR_ERR_SHORT_BUF_FOR_READ.
				if (iCountInfo > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}


				// A count may equal the full 32-byte capacity, because it already includes the
				// terminator.
				if (iCountInfo > szDailyAwardTime.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				// A count of 0 is refused, because even an empty string occupies one terminator
				// byte.
				if (1 > iCountInfo)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref this.szDailyAwardTime, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				// The last copied byte must be the terminator.
				if (0 != szDailyAwardTime[iCountInfo-1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				// The count must also equal the text length plus one, so an embedded zero is
				// refused. Bytes "ab\0c\0" give a count of 5 but cstrlen + 1 = 3, and the read
				// fails with TDR_ERR_STR_LEN_CONFLICT.
				int iRealLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDailyAwardTime) + 1;
				if(iCountInfo != iRealLen)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}




			ret = srcBuf.readInt32(ref this.iTowerSelectTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				uint iCountInfo = 0;
				ret = srcBuf.readUInt32( ref iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				if (iCountInfo > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}


				// Same checks as for szDailyAwardTime, bounded by the 128-byte szMailTitle.
				if (iCountInfo > szMailTitle.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > iCountInfo)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref this.szMailTitle, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				if (0 != szMailTitle[iCountInfo-1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				int iRealLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMailTitle) + 1;
				if(iCountInfo != iRealLen)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}



			{
				uint iCountInfo = 0;
				ret = srcBuf.readUInt32( ref iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				if (iCountInfo > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}


				// Same checks again, bounded by the 256-byte szMailContent.
				if (iCountInfo > szMailContent.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > iCountInfo)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref this.szMailContent, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				if (0 != szMailContent[iCountInfo-1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				int iRealLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMailContent) + 1;
				if(iCountInfo != iRealLen)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}




			// The numeric fields are read in pack's order, and each read overwrites its field only
			// once that read is reached.
			ret = srcBuf.readInt32(ref this.iSendWageDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iCallMonsterWageRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iFirstWage);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iMaxMoney);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iMaxWage);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iFirstPvpScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iTowerCntLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iLevelLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iTowerLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt32(ref this.iTowerColorLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}




			ret = srcBuf.readInt16(ref this.nIsEnchanting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			{
				// Both entries are read with the clamped cutVer, in the same order pack wrote
				// them.
				for (int i = 0; i < 2; i++)
				{
					ret = astLevelUpDatas[i].unpack(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}


			return ret;
		}

		/// <summary>
		/// Same buffer validation as unpack. usedSize is reported whether or not loading succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads a fixed-width layout with no length prefixes. The fields of this class take 2 + 32
		/// + 4 + 128 + 256 + 10*4 + 2 = 464 bytes, followed by the two entries' own load data.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Byte-order handling is switched off on the reader before anything is read. This
			// method does not switch it back on, so the setting stays on srcBuf for later reads.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			};

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			ret = srcBuf.readUInt16(ref this.wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			{
					// Exactly 32 bytes are consumed whatever the text length. Unlike unpack, no
					// terminator or embedded-zero check follows.
					uint iCountInfo = (uint)32;
				// This check compares the fixed width with the array allocated in the constructor.
				// It fails only if szDailyAwardTime has been replaced by a shorter array.
				if (iCountInfo > szDailyAwardTime.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = srcBuf.readCString(ref this.szDailyAwardTime, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			} 


			ret = srcBuf.readInt32(ref this.iTowerSelectTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			{
					// The full 128-byte width of szMailTitle is read as it stands.
					uint iCountInfo = (uint)128;
				if (iCountInfo > szMailTitle.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = srcBuf.readCString(ref this.szMailTitle, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			} 


			{
					// The full 256-byte width of szMailContent is read as it stands.
					uint iCountInfo = (uint)256;
				if (iCountInfo > szMailContent.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = srcBuf.readCString(ref this.szMailContent, (int)iCountInfo);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			} 


			// The numeric fields use the same order and widths as in unpack.
			ret = srcBuf.readInt32(ref this.iSendWageDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iCallMonsterWageRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iFirstWage);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iMaxMoney);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iMaxWage);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iFirstPvpScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iTowerCntLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iLevelLimit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iTowerLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt32(ref this.iTowerColorLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readInt16(ref this.nIsEnchanting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			{
				// The entries are loaded through their own load, so their fixed layout also
				// follows this reader's byte-order setting.
				for (int i = 0; i < 2; i++)
				{
					ret = astLevelUpDatas[i].load(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}


			return ret;
		}


		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf. The accumulated text is handed back even when
		/// an error stopped rendering partway.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints each field with its bracketed name, numbers through the "{0:d}" format and byte
		/// arrays as strings, then each upgrade entry nested under an index header.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;



				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}",this.wIndex);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}



			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDailyAwardTime]", this.szDailyAwardTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerSelectTime]", "{0:d}",this.iTowerSelectTime);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}



			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailTitle]", this.szMailTitle);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}



			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailContent]", this.szMailContent);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendWageDelay]", "{0:d}",this.iSendWageDelay);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCallMonsterWageRate]", "{0:d}",this.iCallMonsterWageRate);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstWage]", "{0:d}",this.iFirstWage);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxMoney]", "{0:d}",this.iMaxMoney);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxWage]", "{0:d}",this.iMaxWage);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstPvpScore]", "{0:d}",this.iFirstPvpScore);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerCntLimit]", "{0:d}",this.iTowerCntLimit);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelLimit]", "{0:d}",this.iLevelLimit);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerLevel]", "{0:d}",this.iTowerLevel);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerColorLevel]", "{0:d}",this.iTowerColorLevel);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nIsEnchanting]", "{0:d}",this.nIsEnchanting);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}




			for (int i = 0; i < 2;i++)
			{
				// Unlike the other methods here, visualize tolerates a null entry by skipping it.
				if (null == this.astLevelUpDatas[i])
				{
					continue;
				}


				// Prints the array name with index i as a header line before the entry's own
				// fields.
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astLevelUpDatas]", i,true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// A negative indent is passed through unchanged. Otherwise the entry is printed
				// one level deeper than this object's fields, so an indent of 0 gives the entry's
				// fields an indent of 1.
				if (0 > indent)
				{
					ret = this.astLevelUpDatas[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.astLevelUpDatas[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Unlike the other buffer overloads, this one checks only for an empty array or an
		/// oversized size before wrapping the buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);


			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
			// sizeInfo. The byte[] overload therefore returns this code whenever its parameter
			// check passes.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	/// <summary>
	/// The lowest cutVer accepted. pack, unpack and load refuse a clamped cutVer below it.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// The version that a cutVer of 0, or any cutVer above it, is clamped to.
	/// </summary>
	public static readonly uint CURRVERSION = 0x1;

		public ushort wIndex;
		/// <summary>
		/// Zero-terminated text in a 32-byte array. pack needs its text length below 32.
		/// </summary>
		public byte[] szDailyAwardTime;
		public int iTowerSelectTime;
		/// <summary>
		/// Zero-terminated text in 128 bytes. construct sets it to "0".
		/// </summary>
		public byte[] szMailTitle;
		/// <summary>
		/// Zero-terminated text in 256 bytes. construct sets it to "0".
		/// </summary>
		public byte[] szMailContent;
		public int iSendWageDelay;
		public int iCallMonsterWageRate;
		public int iFirstWage;
		public int iMaxMoney;
		public int iMaxWage;
		public int iFirstPvpScore;
		public int iTowerCntLimit;
		public int iLevelLimit;
		public int iTowerLevel;
		public int iTowerColorLevel;
		public short nIsEnchanting;
		/// <summary>
		/// Filled by the constructor, and the count of 2 is repeated in every loop above, so
		/// resizing this array means changing all of them.
		/// </summary>
		public PvpLuoboUpgrade[] astLevelUpDatas;	//2 elements
	}

}
