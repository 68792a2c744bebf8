/*
 * Holds one monster record and moves it between objects and byte buffers through the TDR library.
 * pack writes a fixed field order: two 16-bit values, six strings that each carry a 32-bit length
 * prefix counting their zero terminator, a 16-bit and a 32-bit value, then 15 ArmyGroup and 10
 * AwardDesc entries, each written by its own pack. unpack reads that same order back and checks
 * every length prefix. load reads a different layout, in which each string is a fixed-width block
 * with no prefix. The byte-array overloads wrap the caller's array in a reader or writer and
 * delegate to the buffer overloads, and visualize produces a text dump.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResSlgMonsterConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load clamp cutVer between these bounds. A cutVer of 0, or one above
		/// CURRVERSION, becomes CURRVERSION, and a result below BASEVERSION is rejected. With both
		/// set to 1, cutVer 0 becomes 1 and cutVer 7 also becomes 1, so every call continues with
		/// version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public ushort wMonsterId;
		public ushort wMonsterLevel;
		/// <summary>
		/// The string fields are zero-terminated byte arrays. pack, unpack and load all use their
		/// lengths as capacities: 64, 128 and 32, set in the constructor. pack stores at most
		/// capacity minus one text bytes so that the terminator still fits.
		/// </summary>
		public byte[] szMonsterName;
		public byte[] szDescription;
		public byte[] szDisplayModel;
		public byte[] szDisplayHead;
		public byte[] szIdleAnimation;
		public byte[] szDieAnimation;
		public ushort wHeartCost;
		public uint dwGainExp;
		/// <summary>
		/// pack, unpack and load always walk exactly 15 groups and 10 awards with no count on the
		/// wire, and they call each element without a null check. Every slot must therefore hold an
		/// object, which the constructor guarantees. Setting a slot to null makes those calls
		/// throw, while visualize simply skips that slot.
		/// </summary>
		public ArmyGroup[] astArmyGroup;
		public AwardDesc[] astAwardDesc;
		/// <summary>
		/// Allocates every array at the exact size the serializers assume. unpack compares each
		/// length prefix with GetLength of the current array, so swapping in an array of a
		/// different size changes which lengths it accepts.
		/// </summary>
		public ResSlgMonsterConfig()
		{
			szMonsterName = new byte[64];
			szDescription = new byte[128];
			szDisplayModel = new byte[32];
			szDisplayHead = new byte[32];
			szIdleAnimation = new byte[32];
			szDieAnimation = new byte[32];
			astArmyGroup = new ArmyGroup[15];
			for (int i = 0; (i < (15)); i++)
			{
				astArmyGroup[i] = new ArmyGroup();
			}
			astAwardDesc = new AwardDesc[10];
			for (int i = 0; (i < (10)); i++)
			{
				astAwardDesc[i] = new AwardDesc();
			}
		}
		/// <summary>
		/// Reports success without touching any field; all defaults come from the constructor.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null array, an empty array, or a size larger than the array. Only the first
		/// size bytes are available to the writer. On success the caller's reference is set to the
		/// array the writer reports as its start, and usedSize to the bytes written; on failure
		/// usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Each write below fixes a position in the wire layout, and unpack reads in the same
		/// sequence. Reordering or inserting a field here without the matching change there shifts
		/// every later field. The first failed write returns at once, leaving partial bytes in the
		/// buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt16((ushort)(wMonsterId));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16((ushort)(wMonsterLevel));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Every string uses the same three steps. First it reserves a 4-byte slot and
			// remembers where it is. It then writes the text and a zero byte, and finally goes
			// back to fill the slot with the measured length, which is only known once the string
			// has been written.
			int iCurMarkPos = 0;
			int iCurMarkPos_szMonsterName = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szMonsterName = destBuf.getUsedSize();
			// A text length of 64 or more is rejected, so the text plus its terminator always fits
			// the 64-byte field that unpack requires.
			int iszMonsterName = TdrTypeUtil.cstrlen(szMonsterName);
			if (iszMonsterName >= (64))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Only the counted text bytes are written, followed by an explicit zero. For example,
			// "Wolf" gives 4 bytes plus the terminator, 5 in total.
			iRet = destBuf.writeCString(szMonsterName, iszMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The size is measured from just after the reserved slot, so the prefix covers the
			// text and terminator but not itself. For "Wolf" the value is 5.
			int iMetaSize_szMonsterName = destBuf.getUsedSize() - iCurMarkPos_szMonsterName;
			// This overload of writeUInt32 writes at the remembered position, filling the reserved
			// slot rather than appending to the end.
			iRet = destBuf.writeUInt32((uint)iMetaSize_szMonsterName, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The same prefix-and-terminator pattern repeats for the description, with a 128-byte
			// limit, and then for the four 32-byte display and animation strings.
			int iCurMarkPos_szDescription = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szDescription = destBuf.getUsedSize();
			int iszDescription = TdrTypeUtil.cstrlen(szDescription);
			if (iszDescription >= (128))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szDescription, iszDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iMetaSize_szDescription = destBuf.getUsedSize() - iCurMarkPos_szDescription;
			iRet = destBuf.writeUInt32((uint)iMetaSize_szDescription, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCurMarkPos_szDisplayModel = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szDisplayModel = destBuf.getUsedSize();
			int iszDisplayModel = TdrTypeUtil.cstrlen(szDisplayModel);
			if (iszDisplayModel >= (32))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szDisplayModel, iszDisplayModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iMetaSize_szDisplayModel = destBuf.getUsedSize() - iCurMarkPos_szDisplayModel;
			iRet = destBuf.writeUInt32((uint)iMetaSize_szDisplayModel, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCurMarkPos_szDisplayHead = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szDisplayHead = destBuf.getUsedSize();
			int iszDisplayHead = TdrTypeUtil.cstrlen(szDisplayHead);
			if (iszDisplayHead >= (32))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szDisplayHead, iszDisplayHead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iMetaSize_szDisplayHead = destBuf.getUsedSize() - iCurMarkPos_szDisplayHead;
			iRet = destBuf.writeUInt32((uint)iMetaSize_szDisplayHead, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCurMarkPos_szIdleAnimation = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szIdleAnimation = destBuf.getUsedSize();
			int iszIdleAnimation = TdrTypeUtil.cstrlen(szIdleAnimation);
			if (iszIdleAnimation >= (32))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szIdleAnimation, iszIdleAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iMetaSize_szIdleAnimation = destBuf.getUsedSize() - iCurMarkPos_szIdleAnimation;
			iRet = destBuf.writeUInt32((uint)iMetaSize_szIdleAnimation, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCurMarkPos_szDieAnimation = 0;
			iCurMarkPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iCurMarkPos_szDieAnimation = destBuf.getUsedSize();
			int iszDieAnimation = TdrTypeUtil.cstrlen(szDieAnimation);
			if (iszDieAnimation >= (32))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szDieAnimation, iszDieAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iMetaSize_szDieAnimation = destBuf.getUsedSize() - iCurMarkPos_szDieAnimation;
			iRet = destBuf.writeUInt32((uint)iMetaSize_szDieAnimation, iCurMarkPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// These two scalars come after all six strings, so their byte offsets depend on the
			// string lengths.
			iRet = destBuf.writeUInt16((ushort)(wHeartCost));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32((uint)(dwGainExp));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Each nested entry is packed with the already-clamped cutVer, and a failure in any
			// entry stops the whole pack.
			for (int i = 0; i < 15; ++i)
			{
				TdrError.ErrorType iRet_astArmyGroup = astArmyGroup[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astArmyGroup)
				{
					return iRet_astArmyGroup;
				}
			}
			for (int i = 0; i < 10; ++i)
			{
				TdrError.ErrorType iRet_astAwardDesc = astAwardDesc[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astAwardDesc)
				{
					return iRet_astAwardDesc;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Same buffer checks as pack. Here usedSize is set even when unpacking fails, so it
		/// reports how far the reader got; the caller's array reference is left as it was.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads straight into the fields in wire order. A failure partway through returns
		/// immediately and leaves the earlier fields already overwritten, so a failed unpack leaves
		/// the object part old and part new.
		/// </summary>
		public TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wMonsterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wMonsterLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix read here is checked in three ways before any text is copied. It must not
			// exceed the bytes left in the buffer, it must not exceed the array capacity (64 for
			// this field), and it must be at least 1, since even an empty string carries its
			// terminator.
			uint dwszMonsterName_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszMonsterName_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszMonsterName_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszMonsterName_meta_size > szMonsterName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszMonsterName_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies exactly the prefixed number of bytes into the start of the field.
			iRet = srcBuf.readCString(ref szMonsterName, (int)dwszMonsterName_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szMonsterName[(int)(dwszMonsterName_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The string length plus one must equal the prefix, so a zero byte earlier in the data
			// is rejected. For example, prefix 5 with bytes "Wo\0f\0" passes the terminator check,
			// but 2 + 1 = 3 differs from 5, so the result is TDR_ERR_STR_LEN_CONFLICT.
			int uiszMonsterName = TdrTypeUtil.cstrlen(szMonsterName) + 1;
			if (dwszMonsterName_meta_size != uiszMonsterName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The description repeats the same checks with a capacity of 128.
			uint dwszDescription_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszDescription_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszDescription_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszDescription_meta_size > szDescription.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszDescription_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szDescription, (int)dwszDescription_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szDescription[(int)(dwszDescription_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int uiszDescription = TdrTypeUtil.cstrlen(szDescription) + 1;
			if (dwszDescription_meta_size != uiszDescription)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The four display and animation strings repeat the same checks, each against a
			// capacity of 32.
			uint dwszDisplayModel_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszDisplayModel_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszDisplayModel_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszDisplayModel_meta_size > szDisplayModel.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszDisplayModel_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szDisplayModel, (int)dwszDisplayModel_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szDisplayModel[(int)(dwszDisplayModel_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int uiszDisplayModel = TdrTypeUtil.cstrlen(szDisplayModel) + 1;
			if (dwszDisplayModel_meta_size != uiszDisplayModel)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint dwszDisplayHead_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszDisplayHead_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszDisplayHead_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszDisplayHead_meta_size > szDisplayHead.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszDisplayHead_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szDisplayHead, (int)dwszDisplayHead_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szDisplayHead[(int)(dwszDisplayHead_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int uiszDisplayHead = TdrTypeUtil.cstrlen(szDisplayHead) + 1;
			if (dwszDisplayHead_meta_size != uiszDisplayHead)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint dwszIdleAnimation_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszIdleAnimation_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszIdleAnimation_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszIdleAnimation_meta_size > szIdleAnimation.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszIdleAnimation_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szIdleAnimation, (int)dwszIdleAnimation_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szIdleAnimation[(int)(dwszIdleAnimation_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int uiszIdleAnimation = TdrTypeUtil.cstrlen(szIdleAnimation) + 1;
			if (dwszIdleAnimation_meta_size != uiszIdleAnimation)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint dwszDieAnimation_meta_size = 0;
			iRet = srcBuf.readUInt32(ref dwszDieAnimation_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((int)dwszDieAnimation_meta_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)dwszDieAnimation_meta_size > szDieAnimation.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > dwszDieAnimation_meta_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szDieAnimation, (int)dwszDieAnimation_meta_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			else if ((0 != szDieAnimation[(int)(dwszDieAnimation_meta_size - 1)]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int uiszDieAnimation = TdrTypeUtil.cstrlen(szDieAnimation) + 1;
			if (dwszDieAnimation_meta_size != uiszDieAnimation)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// These scalars are read only after all six strings have validated, which matches
			// where pack places them.
			iRet = srcBuf.readUInt16(ref wHeartCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwGainExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Nested entries are unpacked with the clamped cutVer, in the same fixed counts pack
			// uses.
			for (int i = 0; i < 15; ++i)
			{
				TdrError.ErrorType iRet_astArmyGroup = astArmyGroup[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astArmyGroup)
				{
					return iRet_astArmyGroup;
				}
			}
			for (int i = 0; i < 10; ++i)
			{
				TdrError.ErrorType iRet_astAwardDesc = astAwardDesc[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astAwardDesc)
				{
					return iRet_astAwardDesc;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Same wrapper pattern as the unpack overload: it validates the array, wraps it in a
		/// reader, and sets usedSize whether or not loading succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Calls disableEndian on the reader before reading any field. unpack never makes this
		/// call, which is one way the two read paths differ besides their string format.
		/// </summary>
		public TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wMonsterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wMonsterLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Each string is read as a block of its full capacity, with no prefix and none of the
			// terminator or length checks unpack performs. If each readCString consumes its count,
			// the six strings span offsets 4 to 323 (64 + 128 + 4 × 32 = 320 bytes). wHeartCost
			// then sits at offset 324, dwGainExp at 326, and the first group at 330.
			int iszMonsterName = 64;
			iRet = srcBuf.readCString(ref szMonsterName, iszMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iszDescription = 128;
			iRet = srcBuf.readCString(ref szDescription, iszDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iszDisplayModel = 32;
			iRet = srcBuf.readCString(ref szDisplayModel, iszDisplayModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iszDisplayHead = 32;
			iRet = srcBuf.readCString(ref szDisplayHead, iszDisplayHead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iszIdleAnimation = 32;
			iRet = srcBuf.readCString(ref szIdleAnimation, iszIdleAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iszDieAnimation = 32;
			iRet = srcBuf.readCString(ref szDieAnimation, iszDieAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// These scalars follow the fixed-width string blocks, so their offsets do not depend
			// on the string contents, unlike in unpack.
			iRet = srcBuf.readUInt16(ref wHeartCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwGainExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Nested entries are read with their own load, so the whole record stays in the
			// fixed-width layout.
			for (int i = 0; i < 15; ++i)
			{
				TdrError.ErrorType iRet_astArmyGroup = astArmyGroup[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astArmyGroup)
				{
					return iRet_astArmyGroup;
				}
			}
			for (int i = 0; i < 10; ++i)
			{
				TdrError.ErrorType iRet_astAwardDesc = astAwardDesc[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet_astAwardDesc)
				{
					return iRet_astAwardDesc;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Builds a fresh visual buffer for each call. The string is assigned even when a print
		/// fails, so the caller receives whatever text was produced before the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints fields in the same order as pack. Numbers go through printVariable with a "{0:d}"
		/// format and byte strings through printString. The first failed print stops the dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterId]", "{0:d}", wMonsterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterLevel]", "{0:d}", wMonsterLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMonsterName]", szMonsterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayModel]", szDisplayModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayHead]", szDisplayHead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIdleAnimation]", szIdleAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDieAnimation]", szDieAnimation);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeartCost]", "{0:d}", wHeartCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGainExp]", "{0:d}", dwGainExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Each array entry gets an index line at the current indent, and its own fields are
			// printed one level deeper.
			for (int i_astArmyGroup = 0; (i_astArmyGroup < (15)); i_astArmyGroup++)
			{
				// A null slot is skipped entirely, printing neither an index line nor any
				// contents.
				if (null == astArmyGroup[i_astArmyGroup])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArmyGroup]", i_astArmyGroup, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed to nested entries unchanged rather than incremented,
				// so whatever behaviour the library attaches to negative indents carries through
				// to the nested lines.
				if (0 > indent)
				{
					iRet = astArmyGroup[i_astArmyGroup].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astArmyGroup[i_astArmyGroup].visualize(ref destBuf, (indent + 1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			for (int i_astAwardDesc = 0; (i_astAwardDesc < (10)); i_astAwardDesc++)
			{
				if (null == astAwardDesc[i_astAwardDesc])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardDesc]", i_astAwardDesc, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astAwardDesc[i_astAwardDesc].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAwardDesc[i_astAwardDesc].visualize(ref destBuf, (indent + 1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Checks only for an empty array and a size larger than the array, then wraps the array in
		/// a reader for the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer, leaving sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
