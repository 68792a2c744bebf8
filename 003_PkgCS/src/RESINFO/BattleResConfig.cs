/*
 * Holds one battle resource configuration record and converts it between in-memory fields and two
 * binary layouts, plus a text dump. pack and unpack share one layout: scalars in declaration
 * order, then the mesh name as a 4-byte length followed by its bytes and a zero terminator, then
 * each variable array as a one-byte count followed by only that many entries. load reads a
 * different, fixed-size layout after calling disableEndian: the full 32-byte name with no length
 * prefix, all 5 BattleRes records and all 9 probabilities, whatever the counts say. Each overload
 * taking a raw byte[] checks its arguments, wraps the array in a TDR buffer and delegates to the
 * buffer overload. Every serialization path first clamps cutVer to CURRVERSION.
 */
using System;

namespace RESINFO
{

	//  战场资源配置
	public class BattleResConfig : tsf4g_csharp_interface
	{
		public ushort wID;//  战场资源配置ID
		public byte bResType;//  战场资源类型
		public byte bBattleType;//  资源采集方式(1、战场采集，2、队长直接采集)
		public uint dwBattleMonsterID;//  战场怪物ID
		public byte bResLevel;//  资源级别
		public ushort wResGather;//  资源容量系数
		/// <summary>
		/// Fixed 32-byte, zero-terminated name buffer allocated by the constructor; pack accepts at
		/// most 31 bytes before the first zero, because the terminator also has to fit.
		/// </summary>
		public Byte[] szMeshName;
		/// <summary>
		/// Besides its meaning in the config data, pack, unpack and visualize use this as the
		/// number of astBattleRes entries in use and reject any value above 5.
		/// </summary>
		public byte bResNum;//  资源产量判断，0--表示4个判断；1--表示6个判断；2--表示8个判断；3--表示10个判断；
		/// <summary>
		/// Always 5 preallocated entries; load fills all 5, while pack, unpack and visualize touch
		/// only the first bResNum.
		/// </summary>
		public BattleRes[] astBattleRes;
		/// <summary>
		/// Number of RandomProbability entries in use for pack, unpack and visualize; any value
		/// above 9 is rejected.
		/// </summary>
		public byte bTechnologyNum;
		/// <summary>
		/// Nine slots; load always reads all nine, and the other paths stop after bTechnologyNum.
		/// </summary>
		public UInt32[] RandomProbability;

		public BattleResConfig ()
		{
			// Capacities fixed here (32, 5, 9) are the bounds the serialization checks rely on;
			// unpack and load fill these arrays in place and never resize them.
			szMeshName = new Byte[32];
			astBattleRes = new BattleRes[5];
			for (int i = 0; i < 5; i++) {
				// Every slot gets an object, so pack, unpack and load can call methods on entries
				// without null checks.
				astBattleRes [i] = new BattleRes ();
			}
			RandomProbability = new UInt32[9];
		}

		//construct
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			// Leaves every field as it is and always reports TDR_NO_ERROR.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}



		//Pack buffer:输出二进制数据流
		// size:输出二进制流size
		//usedSize:二进制流已使用长度
		//cutVer:使用的meta的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array and any size larger than the array; size becomes the
			// write limit for TdrWriteBuf.
			if (null == buffer || (0 == buffer.GetLength (0)) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				// buffer and usedSize are updated only on success; on any error the caller's
				// usedSize is left unchanged.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}

		//Pack destBuf:输出二进制数据流
		//cutVer:使用的meta的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, means the current version. With both
			// version constants at 1, cutVer 0 becomes 1, cutVer 7 becomes 1, and the BASEVERSION
			// check below cannot fail.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// Write order must match unpack exactly, because the reader expects fields in this
			// sequence.
			iRet = destBuf.writeUInt16((UInt16) wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)bResType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)bBattleType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt32((UInt32) dwBattleMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)bResLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt16((UInt16) wResGather);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Saves the offset of a 4-byte length slot, reserves it, and fills it in after the
			// name is written.
			int iCurPos = destBuf.getUsedSize ();
			iRet = destBuf.reserve (4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			int iCurPosSzMeshName = destBuf.getUsedSize ();
			{
				// cstrlen counts bytes up to the first zero. A 31-byte name passes; a buffer with
				// no zero in its 32 bytes gives 32 and is rejected.
				int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szMeshName);
				if (iLen >= 32) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_SIZE_NOT_ENOUGH;
				}
				iRet = destBuf.writeCString (szMeshName, iLen);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// Terminator written explicitly, so the encoded string always ends in a zero byte.
				iRet = destBuf.writeUInt8 ((byte)0);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// Length covers the text plus terminator; for "abc" it is 4, and it is stored into the
			// slot saved at iCurPos.
			int iDirtyClobberLen = destBuf.getUsedSize () - iCurPosSzMeshName;
			iRet = destBuf.writeUInt32 ((UInt32) iDirtyClobberLen, iCurPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)bResNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// A count above 5 stops packing with TDR_ERR_VARRAY_COUNT_TOO_LARGE; otherwise only
			// the first bResNum entries are written, each by BattleRes.pack with the same cutVer.
			if (5 < bResNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			for (int i = 0; i < bResNum; i++) {
				iRet = astBattleRes [i].pack (ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = destBuf.writeUInt8((byte)bTechnologyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Same rule for the probabilities, with a cap of 9; a count of 0 writes just the count
			// byte.
			if (9 < bTechnologyNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			for (int i = 0; i < bTechnologyNum; i++) {
				iRet = destBuf.writeUInt32((UInt32) RandomProbability [i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// After two empty loops this is still the result of the last successful write, so
			// success returns TDR_NO_ERROR.
			return iRet;
		}

		//Unpack buffer:二进制数据流
		// size:输入二进制流size
		//usedSize:二进制流已使用长度
		//cutVer:使用的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Same argument checks as pack; size limits how much of the array may be read.
			if (null == buffer || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how many bytes were consumed
			// before the error.
			usedSize = srcBuf.getUsedSize ();

			return iRet;
		}


		//Unpack
		//srcBuf：二进制数据流
		//cutVer:使用的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamping as pack, so a packer and an unpacker using one cutVer agree on
			// the layout.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = srcBuf.readUInt16(ref wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bResType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bBattleType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBattleMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bResLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wResGather);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			UInt32 dwClobberLen = 0;

			// Reads the length that pack stored in its reserved slot.
			iRet = srcBuf.readUInt32(ref dwClobberLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Checks run in order: enough input left, fits the 32-byte array, and at least 1 byte
			// for the terminator. A length of 4 with 10 bytes remaining passes all three.
			if ((int)dwClobberLen > srcBuf.getLeftSize ()) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_GT_BUF_LEN;
			} else if ((int)dwClobberLen > this.szMeshName.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_SIZE_NOT_ENOUGH;
			} else if (1 > dwClobberLen) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_LT_ORI_INFO;
			}

			iRet = srcBuf.readCString (ref szMeshName, (int)dwClobberLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The last byte read must be the terminator; dwClobberLen is at least 1 here, so the
			// index is valid.
			if (this.szMeshName [dwClobberLen - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_NOT_MATCH;
			}

			// Also rejects an early zero: with length 4 and bytes "ab\0\0", cstrlen gives 2, plus
			// 1 is 3, which does not equal 4.
			int iClobberLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (this.szMeshName) + 1;
			if (dwClobberLen != iClobberLen) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_NOT_MATCH;
			}
			iRet = srcBuf.readUInt8(ref bResNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Counts are checked only after being stored in the field; entries past bResNum keep
			// whatever they held before.
			if (5 < bResNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			for (int i = 0; i < bResNum; i++) {
				iRet = astBattleRes [i].unpack (ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readUInt8(ref bTechnologyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (9 < bTechnologyNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			// Reads exactly bTechnologyNum values into the start of RandomProbability; later slots
			// are left untouched.
			for (int i = 0; i < bTechnologyNum; i++) {
				iRet = srcBuf.readUInt32(ref RandomProbability [i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			return iRet;
		}
		//Load buffer:配置数据段
		//  size:配置数据段的长度
		// usedSize:配置数据占用的长度
		//cutVer:使用的meta的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Same argument checks as unpack; usedSize is again set whatever the result.
			if (null == buffer || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		//Load srcBuf:配置数据段
		//cutVer:使用的meta的版本号
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Called on the caller's buffer before any read in this layout, and the same buffer is
			// passed on to the nested BattleRes.load calls.
			srcBuf.disableEndian ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = srcBuf.readUInt16(ref wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bResType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bBattleType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBattleMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bResLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wResGather);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The name takes the full 32 bytes with no length prefix, and this path makes no
			// terminator or length check.
			int iSzMeshNameLen = 32;
			iRet = srcBuf.readCString (ref szMeshName, iSzMeshNameLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bResNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// All 5 entries are loaded regardless of bResNum, which keeps each record at a fixed
			// size in this layout.
			for (int i = 0; i < 5; i++) {
				iRet = astBattleRes [i].load (ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readUInt8(ref bTechnologyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// All 9 probabilities are read regardless of bTechnologyNum, for the same fixed-size
			// reason.
			for (int i = 0; i < 9; i++) {
				iRet = srcBuf.readUInt32(ref RandomProbability [i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			return iRet;
		}

		//Visualize buffer:数据打印输出流
		//indent:数据对齐，-1表示紧凑模式；大于-1表示正常的对齐格式
		//separator：数据对齐符号，是字符串中的空格数等于（1+2个数*indent）
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			// A fresh visual buffer is used on each call, and its text is returned even if
			// formatting stopped early with an error.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}


		//Visualize destBuf:数据打印输出流
		//indent:数据对齐，-1表示紧凑模式；大于-1表示正常的对齐格式
		//separator：数据对齐符号，是字符串中的空格数等于（1+2个数*indent）
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// One-byte fields print as two-digit hex, for example 5 as 0x05; wider integers print
			// in decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wID]", "{0:d}", this.wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bResType]", "0x{0:x2}", (byte)this.bResType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bBattleType]", "0x{0:x2}", (byte)this.bBattleType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwBattleMonsterID]", "{0:d}", (UInt32)this.dwBattleMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bResLevel]", "0x{0:x2}", (byte)this.bResLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wResGather]", "{0:d}", (UInt16)this.wResGather);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szMeshName]", this.szMeshName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bResNum]", "0x{0:x2}", (byte)this.bResNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Same count cap as pack; when it trips, text already produced is still returned by
			// the string overload.
			if (5 < bResNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			for (int i = 0; i < bResNum; i++) {
				// Skips null entries; the constructor fills all 5 slots, so this applies only if a
				// slot was later set to null.
				if (null == this.astBattleRes [i]) {
					continue;
				}

				// Prints an indexed header for entry i, and the entry's own fields follow.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astBattleRes]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// A negative indent means compact mode and is passed down unchanged; otherwise
				// nested fields go one level deeper.
				if (0 > indent) {
					iRet = this.astBattleRes [i].visualize (ref destBuf, indent, separator);
				} else {
					iRet = this.astBattleRes [i].visualize (ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bTechnologyNum]", "0x{0:x2}", (byte)this.bTechnologyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (9 < bTechnologyNum) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE;
			}
			// Writes the array header for bTechnologyNum elements, then the values are appended
			// one by one and closed with the separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray (ref destBuf, indent, separator, "[RandomProbability]", this.bTechnologyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			for (int i = 0; i < bTechnologyNum; i++) {
				iRet = destBuf.sprintf ("{0:d}", (UInt32)this.RandomProbability [i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = destBuf.sprintf ("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		//getSizeInfo buffer:输入二进制流
		// size:传入二进制流的有效长度
		//sizeInfo:长度信息
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks the arguments the same way as the other raw-array overloads before wrapping
			// the array.
			if (null == buffer || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			// The delegate always returns TDR_ERR_NOT_USED_SIZEINFO and leaves sizeInfo unchanged,
			// so after the argument checks this overload returns that too.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// do nothing

			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_USED_SIZEINFO;
		}

		/// <summary>
		/// Lower bound for cutVer after clamping; with CURRVERSION also 1, every accepted call runs
		/// at version 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

	}
}
