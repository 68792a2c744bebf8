/*
 * Holds one record of integer fields and fixed-capacity zero-terminated byte strings, and converts
 * it to and from binary buffers through the tsf4g TDR reader and writer types. pack writes each
 * string as a 4-byte length placeholder, then the string bytes and a zero terminator, and
 * afterwards fills the placeholder with the real length. unpack reads that same layout back and
 * checks each length against the bytes left, the array capacity and the terminator position. load
 * instead reads fixed-width string slots with no length prefixes, and visualize prints every field
 * as labelled text. Each byte[] overload wraps the array in a buffer object and hands off to the
 * buffer overload, so field order must stay identical across pack, unpack, load and visualize.
 */
namespace RESINFO
{
	using tsf4g_tdr_csharp;
	
	public class BossMonsterInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Lowest version pack, unpack and load accept; a cutVer below this after normalization
		/// returns TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// A cutVer of 0 or above this value is replaced by it; with both constants at 1, any
		/// incoming cutVer (0, 1 or 5) ends up as 1.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Zero-terminated name in a 32-byte array: pack accepts at most 31 content bytes so the
		/// terminator fits, and unpack rejects a length prefix above 32.
		/// </summary>
		public byte[] szMonsterName;
		/// <summary>
		/// The five numeric fields sit between the name and the six other strings on the wire,
		/// taking 2+4+2+2+2 = 12 bytes in this order.
		/// </summary>
		public ushort wLevel;
		public int iSkillID;
		public ushort wType;
		public ushort wNumB;
		public ushort wNumE;
		/// <summary>
		/// This and the next five arrays follow the name's rule with a 64-byte capacity, so at most
		/// 63 content bytes plus the terminator.
		/// </summary>
		public byte[] szMonsterTakeA;
		public byte[] szMonsterTakeB;
		public byte[] szMonsterTakeC;
		public byte[] szSkillTakeA;
		public byte[] szSkillTakeB;
		public byte[] szSkillTakeC;
		
		/// <summary>
		/// Allocates every string array at its fixed capacity; unpack uses these lengths as upper
		/// bounds and reads into the arrays in place, so a shorter array here lowers what unpack
		/// will accept.
		/// </summary>
		public BossMonsterInfo() {
			szMonsterName = new byte[32];
			szMonsterTakeA = new byte[64];
			szMonsterTakeB = new byte[64];
			szMonsterTakeC = new byte[64];
			szSkillTakeA = new byte[64];
			szSkillTakeB = new byte[64];
			szSkillTakeC = new byte[64];
		}
		/// <summary>
		/// Returns success without touching any field, so existing values stay as they are.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array; only on success are
		/// buffer and usedSize replaced with the writer's data and byte count, so on failure the
		/// caller's values are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostWriteBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}
			return ret;
		}
		/// <summary>
		/// Worked size: name "Orc" takes 4+4 = 8 bytes, the numbers 12, and six empty strings 5
		/// each (prefix plus terminator), 50 bytes in all; any failing write or check returns at
		/// once with earlier bytes already in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalizes the requested version before the floor check, so 0 means the current
			// version.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
			int iCSTRLENszMonsterName;
			int iCSTRLENszMonsterName1;
			int iCSTRLENszMonsterName2;
			int iBeginszMonsterName;
			int iCSTRLENszMonsterTakeA;
			int iCSTRLENszMonsterTakeA1;
			int iCSTRLENszMonsterTakeA2;
			int iBeginszMonsterTakeA;
			int iCSTRLENszMonsterTakeB;
			int iCSTRLENszMonsterTakeB1;
			int iCSTRLENszMonsterTakeB2;
			int iBeginszMonsterTakeB;
			int iCSTRLENszMonsterTakeC;
			int iCSTRLENszMonsterTakeC1;
			int iCSTRLENszMonsterTakeC2;
			int iBeginszMonsterTakeC;
			int iCSTRLENszSkillTakeA;
			int iCSTRLENszSkillTakeA1;
			int iCSTRLENszSkillTakeA2;
			int iBeginszSkillTakeA;
			int iCSTRLENszSkillTakeB;
			int iCSTRLENszSkillTakeB1;
			int iCSTRLENszSkillTakeB2;
			int iBeginszSkillTakeB;
			int iCSTRLENszSkillTakeC;
			int iCSTRLENszSkillTakeC1;
			int iCSTRLENszSkillTakeC2;
			int iBeginszSkillTakeC;
			// Remembers where the 4-byte length prefix goes, then reserves it so the string can be
			// written first and the length filled in once it is known.
			iBeginszMonsterName = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Offset where the string content starts; the prefix value is measured from here.
			iCSTRLENszMonsterName = destBuf.getUsedSize();
			iCSTRLENszMonsterName1 = TdrTypeUtil.cstrlen(szMonsterName);
			// A length of 32 or more means no room for the terminator in the 32-byte slot; 31
			// characters give 31+1 = 32 bytes, the largest accepted.
			if (iCSTRLENszMonsterName1 >= 32)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMonsterName, iCSTRLENszMonsterName1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Writes the terminator explicitly after the cstrlen bytes, so the prefix below always
			// counts it.
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Prefix value is content plus terminator; for "Orc" that is 3+1 = 4.
			iCSTRLENszMonsterName2 = destBuf.getUsedSize() - iCSTRLENszMonsterName;
			// Writes at the remembered offset, filling the reserved placeholder instead of
			// appending.
			ret = destBuf.writeUInt32((uint)iCSTRLENszMonsterName2, iBeginszMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// The numeric fields carry no prefixes and are written in the same order unpack and
			// load read them.
			ret = destBuf.writeUInt16(wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeInt32(iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt16(wType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt16(wNumB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt16(wNumE);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Same reserve, write, terminate and fill-in pattern as the name, repeated for each of
			// the six 64-byte strings in turn.
			iBeginszMonsterTakeA = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeA = destBuf.getUsedSize();
			iCSTRLENszMonsterTakeA1 = TdrTypeUtil.cstrlen(szMonsterTakeA);
			// 63 content bytes plus terminator fill the 64-byte slot exactly; 64 or more is
			// refused.
			if (iCSTRLENszMonsterTakeA1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMonsterTakeA, iCSTRLENszMonsterTakeA1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeA2 = destBuf.getUsedSize() - iCSTRLENszMonsterTakeA;
			ret = destBuf.writeUInt32((uint)iCSTRLENszMonsterTakeA2, iBeginszMonsterTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iBeginszMonsterTakeB = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeB = destBuf.getUsedSize();
			iCSTRLENszMonsterTakeB1 = TdrTypeUtil.cstrlen(szMonsterTakeB);
			if (iCSTRLENszMonsterTakeB1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMonsterTakeB, iCSTRLENszMonsterTakeB1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeB2 = destBuf.getUsedSize() - iCSTRLENszMonsterTakeB;
			ret = destBuf.writeUInt32((uint)iCSTRLENszMonsterTakeB2, iBeginszMonsterTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iBeginszMonsterTakeC = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeC = destBuf.getUsedSize();
			iCSTRLENszMonsterTakeC1 = TdrTypeUtil.cstrlen(szMonsterTakeC);
			if (iCSTRLENszMonsterTakeC1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szMonsterTakeC, iCSTRLENszMonsterTakeC1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszMonsterTakeC2 = destBuf.getUsedSize() - iCSTRLENszMonsterTakeC;
			ret = destBuf.writeUInt32((uint)iCSTRLENszMonsterTakeC2, iBeginszMonsterTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iBeginszSkillTakeA = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeA = destBuf.getUsedSize();
			iCSTRLENszSkillTakeA1 = TdrTypeUtil.cstrlen(szSkillTakeA);
			if (iCSTRLENszSkillTakeA1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSkillTakeA, iCSTRLENszSkillTakeA1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeA2 = destBuf.getUsedSize() - iCSTRLENszSkillTakeA;
			ret = destBuf.writeUInt32((uint)iCSTRLENszSkillTakeA2, iBeginszSkillTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iBeginszSkillTakeB = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeB = destBuf.getUsedSize();
			iCSTRLENszSkillTakeB1 = TdrTypeUtil.cstrlen(szSkillTakeB);
			if (iCSTRLENszSkillTakeB1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSkillTakeB, iCSTRLENszSkillTakeB1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeB2 = destBuf.getUsedSize() - iCSTRLENszSkillTakeB;
			ret = destBuf.writeUInt32((uint)iCSTRLENszSkillTakeB2, iBeginszSkillTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iBeginszSkillTakeC = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeC = destBuf.getUsedSize();
			iCSTRLENszSkillTakeC1 = TdrTypeUtil.cstrlen(szSkillTakeC);
			if (iCSTRLENszSkillTakeC1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szSkillTakeC, iCSTRLENszSkillTakeC1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iCSTRLENszSkillTakeC2 = destBuf.getUsedSize() - iCSTRLENszSkillTakeC;
			ret = destBuf.writeUInt32((uint)iCSTRLENszSkillTakeC2, iBeginszSkillTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// ret is TDR_NO_ERROR here, since every failure above returns early.
			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the reader
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the layout pack writes; fields are filled in place as reading proceeds, so a
		/// failure part-way leaves earlier fields with new values and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
			
			// Each prefix starts at 0 and is overwritten by readUInt32 before any check uses it.
			uint iSizeInfoszMonsterName = 0;
			int iCstrLenszMonsterName;
			uint iSizeInfoszMonsterTakeA = 0;
			int iCstrLenszMonsterTakeA;
			uint iSizeInfoszMonsterTakeB = 0;
			int iCstrLenszMonsterTakeB;
			uint iSizeInfoszMonsterTakeC = 0;
			int iCstrLenszMonsterTakeC;
			uint iSizeInfoszSkillTakeA = 0;
			int iCstrLenszSkillTakeA;
			uint iSizeInfoszSkillTakeB = 0;
			int iCstrLenszSkillTakeB;
			uint iSizeInfoszSkillTakeC = 0;
			int iCstrLenszSkillTakeC;
			ret = srcBuf.readUInt32(ref iSizeInfoszMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Refuses a prefix claiming more bytes than remain, before any string bytes are
			// copied.
			if ((int)iSizeInfoszMonsterName > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			// Caps the read at the array's capacity (32 here), so readCString never has to write
			// past the array.
			if ((int)iSizeInfoszMonsterName > szMonsterName.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// A prefix of 0 is refused because even an empty string carries its terminator, and
			// the index prefix-1 below needs at least 1.
			if (1 > iSizeInfoszMonsterName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szMonsterName, (int)iSizeInfoszMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// The last byte counted by the prefix must be the terminator.
			if (0 != szMonsterName[iSizeInfoszMonsterName - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// An earlier zero inside the string is also refused: prefix 5 with bytes a, b, 0, c, 0
			// gives cstrlen 2, so 2+1 = 3 differs from 5.
			iCstrLenszMonsterName = TdrTypeUtil.cstrlen(szMonsterName) + 1;
			if (iSizeInfoszMonsterName != iCstrLenszMonsterName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// Numbers are read in the same order pack writes them: wLevel, iSkillID, wType, wNumB,
			// wNumE.
			ret = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readInt32(ref iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wNumB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wNumE);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// The same four checks follow for each 64-byte string, with the capacity bound now 64.
			ret = srcBuf.readUInt32(ref iSizeInfoszMonsterTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszMonsterTakeA > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszMonsterTakeA > szMonsterTakeA.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszMonsterTakeA)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szMonsterTakeA, (int)iSizeInfoszMonsterTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szMonsterTakeA[iSizeInfoszMonsterTakeA - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszMonsterTakeA = TdrTypeUtil.cstrlen(szMonsterTakeA) + 1;
			if (iSizeInfoszMonsterTakeA != iCstrLenszMonsterTakeA)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref iSizeInfoszMonsterTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszMonsterTakeB > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszMonsterTakeB > szMonsterTakeB.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszMonsterTakeB)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szMonsterTakeB, (int)iSizeInfoszMonsterTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szMonsterTakeB[iSizeInfoszMonsterTakeB - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszMonsterTakeB = TdrTypeUtil.cstrlen(szMonsterTakeB) + 1;
			if (iSizeInfoszMonsterTakeB != iCstrLenszMonsterTakeB)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref iSizeInfoszMonsterTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszMonsterTakeC > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszMonsterTakeC > szMonsterTakeC.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszMonsterTakeC)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szMonsterTakeC, (int)iSizeInfoszMonsterTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szMonsterTakeC[iSizeInfoszMonsterTakeC - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszMonsterTakeC = TdrTypeUtil.cstrlen(szMonsterTakeC) + 1;
			if (iSizeInfoszMonsterTakeC != iCstrLenszMonsterTakeC)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref iSizeInfoszSkillTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszSkillTakeA > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszSkillTakeA > szSkillTakeA.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszSkillTakeA)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szSkillTakeA, (int)iSizeInfoszSkillTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szSkillTakeA[iSizeInfoszSkillTakeA - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszSkillTakeA = TdrTypeUtil.cstrlen(szSkillTakeA) + 1;
			if (iSizeInfoszSkillTakeA != iCstrLenszSkillTakeA)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref iSizeInfoszSkillTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszSkillTakeB > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszSkillTakeB > szSkillTakeB.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszSkillTakeB)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szSkillTakeB, (int)iSizeInfoszSkillTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szSkillTakeB[iSizeInfoszSkillTakeB - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszSkillTakeB = TdrTypeUtil.cstrlen(szSkillTakeB) + 1;
			if (iSizeInfoszSkillTakeB != iCstrLenszSkillTakeB)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt32(ref iSizeInfoszSkillTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if ((int)iSizeInfoszSkillTakeC > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)iSizeInfoszSkillTakeC > szSkillTakeC.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > iSizeInfoszSkillTakeC)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref szSkillTakeC, (int)iSizeInfoszSkillTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 != szSkillTakeC[iSizeInfoszSkillTakeC - 1])
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iCstrLenszSkillTakeC = TdrTypeUtil.cstrlen(szSkillTakeC) + 1;
			if (iSizeInfoszSkillTakeC != iCstrLenszSkillTakeC)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// Reached only when every field has been read and checked.
			return ret;
		}
		
		/// <summary>
		/// Same argument checks as unpack; usedSize is likewise reported whether or not loading
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads fixed-width slots with no length prefixes: 32 bytes of name, 12 numeric bytes and
		/// six 64-byte strings, 32+12+384 = 428 bytes per record.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Called on the caller's buffer before any read, and not undone before returning.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			int iLeftCount;
			
			// Slot width is the full array capacity, not a string length, so each read takes the
			// whole slot.
			iLeftCount = 32;
			ret = srcBuf.readCString(ref szMonsterName, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Numeric fields sit between the name slot and the six string slots, as in the other
			// layouts.
			ret = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readInt32(ref iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wNumB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			ret = srcBuf.readUInt16(ref wNumE);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Each later slot is reset to 64 before its read.
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szMonsterTakeA, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szMonsterTakeB, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szMonsterTakeC, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szSkillTakeA, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szSkillTakeB, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			iLeftCount = 64;
			ret = srcBuf.readCString(ref szSkillTakeC, iLeftCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// ret is TDR_NO_ERROR here, since every failed read returns early.
			return ret;
		}
		/// <summary>
		/// Starts a fresh TdrVisualBuf for every call and assigns its text to buffer even when
		/// visualize fails, so a partial listing is still returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf,indent,separator);
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints fields in wire order, each labelled with its bracketed name, and stops at the
		/// first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// printString takes the byte array directly; the numeric fields below go through
			// printVariable with the "{0:d}" decimal format.
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szMonsterName]",szMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLevel]","{0:d}",wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSkillID]","{0:d}",iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wType]","{0:d}",wType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wNumB]","{0:d}",wNumB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wNumE]","{0:d}",wNumE);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szMonsterTakeA]",szMonsterTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szMonsterTakeB]",szMonsterTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szMonsterTakeC]",szMonsterTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szSkillTakeA]",szSkillTakeA);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szSkillTakeB]",szSkillTakeB);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szSkillTakeC]",szSkillTakeC);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// ret is TDR_NO_ERROR here, since any failed print returns early.
			return ret;
		}
		/// <summary>
		/// Checks the array length against size as the other wrappers do, then hands off to the
		/// reader overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(hostReadBuf, ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
