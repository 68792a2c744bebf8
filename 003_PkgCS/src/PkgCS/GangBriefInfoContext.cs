/*
 * Converts one record of fixed numeric fields and five fixed-capacity, zero-terminated byte
 * strings to and from binary form, and can also print it as text. Each byte-array overload checks
 * the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload that
 * does the real work. pack and unpack share one layout: the fields in declaration order, with each
 * string sent as a 4-byte length, then its bytes, then a zero byte. load reads another layout in
 * which each string takes its full capacity and has no length prefix. Every step returns the first
 * TdrError it meets, so a partial write or read stops at that field.
 */
namespace PkgCS {
	using tsf4g_tdr_csharp;

	/// <summary>
	/// All fields are public and are read or overwritten in place by the methods below. A failed
	/// unpack or load leaves the fields that came before the failing one already overwritten.
	/// </summary>
	public class GangBriefInfoContext : tsf4g_csharp_interface
	{
		/// <summary>
		/// The array lengths set here are the string capacities. unpack checks lengths against
		/// these arrays through GetLength. pack and load use the same numbers as literals (128, 64,
		/// 32, 32, 256), so a change to one size must be made in all three places.
		/// </summary>
		public GangBriefInfoContext()
		{
			szLeaderName = new byte [128];
			szLeaderOpenId = new byte [64];
			szShortName = new byte [32];
			szName = new byte [32];
			szNotice = new byte [256];
		}
		/// <summary>
		/// Both versions are 1, so the cutVer handling in pack, unpack and load always ends at 1.
		/// For example, 0 becomes 1, 1 stays 1, and 7 is clamped down to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// On the wire, dw fields are written as 32-bit, w fields as 16-bit and b fields as 8-bit
		/// values, matching the write and read calls below.
		/// </summary>
		public uint dwUniqueId;
		public uint dwAreaId;
		public uint dwPrivilege;
		public uint dwFighting;
		public ushort wLevelLimit;
		public ushort wMemberCount;
		public ushort wMaxMemberCount;
		public ushort wIconIndex;
		public ushort wAlterShortName;
		/// <summary>
		/// Holds the text up to the first zero byte. pack accepts at most 127 bytes of text here,
		/// which leaves room for the terminator inside the 128-byte capacity.
		/// </summary>
		public byte[] szLeaderName;
		public byte[] szLeaderOpenId;
		public byte bLeaderLevel;
		public byte[] szShortName;
		public byte[] szName;
		public byte[] szNotice;
		public byte bState;
		public byte bFlag;

        /// <summary>
        /// Has no side effects and always reports no error. It does not clear or reallocate any
        /// field, so an instance keeps its values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before any write. Only
        /// the first size bytes of buffer are used as the write area.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are set only on success. On failure, this method leaves both
                // ref arguments as the caller passed them.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in a fixed order that unpack reads back in the same order. Reordering
        /// any write here without matching unpack breaks the format.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means "current". A cutVer above CURRVERSION is clamped down to
            // CURRVERSION rather than rejected.
            if (cutVer == 0 || GangBriefInfoContext.CURRVERSION < cutVer)
            {
                cutVer = GangBriefInfoContext.CURRVERSION;
            }

            if (GangBriefInfoContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeUInt32(this.dwUniqueId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwAreaId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwPrivilege);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wLevelLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wMemberCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wMaxMemberCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wIconIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wAlterShortName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Records where the string's 4-byte length will go and reserves that space. The real
            // length is not known until the string and its terminator have been written.
            int iBegin2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin3 = destBuf.getUsedSize();
            int count1 = TdrTypeUtil.cstrlen(this.szLeaderName);

            // The text must be shorter than the 128-byte capacity so that text plus terminator
            // fits. A 127-byte name packs as 128 bytes, while a name with no zero byte in its
            // first 128 bytes is rejected.
            if (count1 >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szLeaderName, count1);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written separately because count1 excludes it. unpack requires the
            // last counted byte to be this zero.
            iRet = destBuf.writeUInt8(0); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            // The length is measured from after the reserved slot, so it covers the text and the
            // terminator. For "Ann", 3 + 1 = 4 is written back into the slot at iBegin2, giving
            // the bytes 04 00 00 00 (in buffer byte order), then 'A' 'n' 'n' 0.
            int iLen4 = destBuf.getUsedSize() - iBegin3;
            iRet = destBuf.writeUInt32((uint)iLen4, iBegin2);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin5 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin6 = destBuf.getUsedSize();
            int count2 = TdrTypeUtil.cstrlen(this.szLeaderOpenId);

            // Same rule as for the leader name, with a 64-byte capacity: at most 63 bytes of text
            // plus the terminator.
            if (count2 >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szLeaderOpenId, count2);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iLen7 = destBuf.getUsedSize() - iBegin6;
            iRet = destBuf.writeUInt32((uint)iLen7, iBegin5);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This single byte sits between the second and third strings. Its position must match
            // the readUInt8 in unpack and load.
            iRet = destBuf.writeUInt8(this.bLeaderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iBegin8 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin9 = destBuf.getUsedSize();
            int count3 = TdrTypeUtil.cstrlen(this.szShortName);

            // The short name allows at most 31 bytes of text plus the terminator.
            if (count3 >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szShortName, count3);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iLen10 = destBuf.getUsedSize() - iBegin9;
            iRet = destBuf.writeUInt32((uint)iLen10, iBegin8);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin11 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin12 = destBuf.getUsedSize();
            int count4 = TdrTypeUtil.cstrlen(this.szName);

            // The name uses the same 32-byte capacity rule as the short name.
            if (count4 >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szName, count4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iLen13 = destBuf.getUsedSize() - iBegin12;
            iRet = destBuf.writeUInt32((uint)iLen13, iBegin11);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin14 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iBegin15 = destBuf.getUsedSize();
            int count5 = TdrTypeUtil.cstrlen(this.szNotice);

            // The notice is the largest string: at most 255 bytes of text plus the terminator.
            if (count5 >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szNotice, count5);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iLen16 = destBuf.getUsedSize() - iBegin15;
            iRet = destBuf.writeUInt32((uint)iLen16, iBegin14);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The two trailing bytes end the record. Nothing after them is written, so usedSize
            // points just past bFlag on success.
            iRet = destBuf.writeUInt8(this.bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Uses the same buffer checks as pack. Only the first size bytes are treated as input.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails. It then shows how many bytes were consumed
            // before the failing field, not the full record length.
            usedSize = srcBuf.getUsedSize();   

            return iRet;     
        }
        /// <summary>
        /// Reads the pack layout straight into this instance's fields. Each string goes through
        /// five checks: the prefix fits in what is left of the input, fits in the array, is at
        /// least 1, ends in zero, and has no earlier zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || GangBriefInfoContext.CURRVERSION < cutVer)
            {
                cutVer = GangBriefInfoContext.CURRVERSION;
            }

            if (GangBriefInfoContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32( ref this.dwUniqueId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwAreaId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwPrivilege);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwFighting);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wMaxMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wIconIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wAlterShortName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // This is the length slot that pack back-filled. It counts the text plus the
            // terminator.
            uint nPackLen3 = 0; 
            iRet = srcBuf.readUInt32(ref nPackLen3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Rejects a prefix that claims more bytes than remain. For example, a prefix of 10
            // with 6 bytes left fails before any string byte is read.
            if ((int)nPackLen3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is not grown to fit. A prefix of 129 for the 128-byte leader name fails
            // here.
            if ((int)nPackLen3 > this.szLeaderName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A zero length is refused. A valid string needs at least its terminator, so the empty
            // string packs as length 1.
            if ((uint)1 > nPackLen3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }


            int count6 = 0 ;
            iRet = srcBuf.readCString(ref this.szLeaderName, (int)nPackLen3);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The byte at nPackLen3-1 is the terminator pack wrote. If it is missing, the prefix
            // and the content disagree.
            if (0 != this.szLeaderName[(int)nPackLen3-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects zero bytes inside the counted span. For a prefix of 4 with bytes 'A' 0 'n'
            // 0, the last byte is zero, but cstrlen gives 1, so 2 ≠ 4 and the read fails.
            count6 = TdrTypeUtil.cstrlen(this.szLeaderName) + 1;

            if (nPackLen3 != count6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint nPackLen7 = 0; 
            iRet = srcBuf.readUInt32(ref nPackLen7);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)nPackLen7 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)nPackLen7 > this.szLeaderOpenId.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((uint)1 > nPackLen7)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }


            int count8 = 0 ;
            iRet = srcBuf.readCString(ref this.szLeaderOpenId, (int)nPackLen7);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szLeaderOpenId[(int)nPackLen7-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            count8 = TdrTypeUtil.cstrlen(this.szLeaderOpenId) + 1;

            if (nPackLen7 != count8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Read at the same point where pack wrote it, between the leader id and the short
            // name.
            iRet = srcBuf.readUInt8( ref this.bLeaderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            uint nPackLen9 = 0; 
            iRet = srcBuf.readUInt32(ref nPackLen9);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)nPackLen9 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)nPackLen9 > this.szShortName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((uint)1 > nPackLen9)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }


            int count10 = 0 ;
            iRet = srcBuf.readCString(ref this.szShortName, (int)nPackLen9);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szShortName[(int)nPackLen9-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            count10 = TdrTypeUtil.cstrlen(this.szShortName) + 1;

            if (nPackLen9 != count10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint nPackLen11 = 0; 
            iRet = srcBuf.readUInt32(ref nPackLen11);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)nPackLen11 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)nPackLen11 > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((uint)1 > nPackLen11)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }


            int count12 = 0 ;
            iRet = srcBuf.readCString(ref this.szName, (int)nPackLen11);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szName[(int)nPackLen11-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            count12 = TdrTypeUtil.cstrlen(this.szName) + 1;

            if (nPackLen11 != count12)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint nPackLen13 = 0; 
            iRet = srcBuf.readUInt32(ref nPackLen13);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)nPackLen13 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)nPackLen13 > this.szNotice.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((uint)1 > nPackLen13)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }


            int count14 = 0 ;
            iRet = srcBuf.readCString(ref this.szNotice, (int)nPackLen13);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szNotice[(int)nPackLen13-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            count14 = TdrTypeUtil.cstrlen(this.szNotice) + 1;

            if (nPackLen13 != count14)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt8( ref this.bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref this.bFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Uses the same buffer checks as unpack, and usedSize is likewise set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize(); 

            return iRet;
        }

        /// <summary>
        /// Reads a layout with no length prefixes: each string takes exactly its capacity in bytes.
        /// Assuming each readCString consumes the full width, the record spans 4×4 + 5×2 + 128 + 64
        /// + 1 + 32 + 32 + 256 + 1 + 1 = 541 bytes. No terminator or length checks are made.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read, so every numeric field below is read under the buffer's
            // setting after disableEndian, not under the setting unpack uses.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same clamp as pack and unpack. With both versions at 1, it always ends at
            // 1.
            if (cutVer == 0 || GangBriefInfoContext.CURRVERSION < cutVer)
            {
                cutVer = GangBriefInfoContext.CURRVERSION;
            }

            if (GangBriefInfoContext.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32( ref this.dwUniqueId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwAreaId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwPrivilege);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref this.dwFighting);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wMaxMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wIconIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16( ref this.wAlterShortName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Always takes all 128 bytes, whatever the text length. Unlike unpack, a field with no
            // zero byte is accepted as it stands.
            int iLen17 = 128; 
            iRet = srcBuf.readCString(ref this.szLeaderName, iLen17);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iLen18 = 64; 
            iRet = srcBuf.readCString(ref this.szLeaderOpenId, iLen18);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref this.bLeaderLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iLen19 = 32; 
            iRet = srcBuf.readCString(ref this.szShortName, iLen19);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iLen20 = 32; 
            iRet = srcBuf.readCString(ref this.szName, iLen20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The notice is read last among the strings, at its full 256-byte width, just before
            // the two trailing bytes.
            int iLen21 = 256; 
            iRet = srcBuf.readCString(ref this.szNotice, iLen21);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref this.bState);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref this.bFlag);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and copies it out. buffer is set even when an
        /// error occurs, so it may then hold only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 	
        {
            TdrVisualBuf destVisualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destVisualBuf, indent, separator);
            buffer = destVisualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field on its own entry, labelled in brackets, using the given indent and
        /// separator. The order is the same as pack, and it stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The 32-bit and 16-bit fields use "{0:d}", so they print as plain decimal numbers.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwUniqueId]", "{0:d}",  this.dwUniqueId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwAreaId]", "{0:d}",  this.dwAreaId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwPrivilege]", "{0:d}",  this.dwPrivilege);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwFighting]", "{0:d}",  this.dwFighting);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wLevelLimit]", "{0:d}",  this.wLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wMemberCount]", "{0:d}",  this.wMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wMaxMemberCount]", "{0:d}",  this.wMaxMemberCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wIconIndex]", "{0:d}",  this.wIconIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wAlterShortName]", "{0:d}",  this.wAlterShortName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The strings go through printString with the whole array. That call, not this method,
            // decides how the bytes after the first zero are shown.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szLeaderName]", this.szLeaderName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szLeaderOpenId]", this.szLeaderOpenId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The single-byte fields use hex with two digits. A bLeaderLevel of 10 prints as 0x0a,
            // and 255 prints as 0xff.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bLeaderLevel]", "0x{0:x2}",  this.bLeaderLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szShortName]", this.szShortName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szName]", this.szName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szNotice]", this.szNotice);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bState]", "0x{0:x2}",  this.bState);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bFlag]", "0x{0:x2}",  this.bFlag);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Checks that the buffer is non-empty and that size fits. It then wraps the buffer and
        /// defers to the overload below, which returns an error code for every input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size , ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the caller's
        /// value is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
}
