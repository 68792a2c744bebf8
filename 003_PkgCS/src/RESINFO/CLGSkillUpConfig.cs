/*
 * Reads and writes one record of four numbers, a description string of at most 128 bytes and four
 * arrays of nested records, using the TDR buffer classes. pack writes the fields in declaration
 * order, gives the description a 4-byte length prefix, and writes each array's count followed by
 * only that many elements; unpack reads the same layout back and checks the counts and the string.
 * load reads a different layout after calling disableEndian: it reads the string with a fixed
 * length of 128 and reads every array slot whatever the count. visualize prints the fields as
 * labelled text. Each byte[] overload wraps the buffer-object overload of the same name.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO {
	/// <summary>
	/// The constructor fills every array slot up front, so pack, unpack and load can index any slot
	/// below the capacity without null checks.
	/// </summary>
	public class CLGSkillUpConfig : tsf4g_csharp_interface{
		public CLGSkillUpConfig() {
			// 128 bytes is the string's full capacity; pack rejects text of 128 or more bytes so
			// that the terminating zero still fits.
			szDesc = new byte[(int)(128)];
			// The capacities 4, 5, 4 and 3 match the count limits in pack, unpack and visualize
			// and the fixed loop bounds in load.
			astEffectList = new SkillEffectConfig[4];
			for (int i = 0;i < 4;i++) {
				astEffectList[i] = new SkillEffectConfig();
			}
			astLimitList = new KVConfig[5];
			for (int i = 0;i < 5;i++) {
				astLimitList[i] = new KVConfig();
			}
			astCostList = new CostConfig[4];
			for (int i = 0;i < 4;i++) {
				astCostList[i] = new CostConfig();
			}
			astParentList = new CLGSkillParent[3];
			for (int i = 0;i < 3;i++) {
				astParentList[i] = new CLGSkillParent();
			}
		}
		/// <summary>
		/// Does no work and reports success; the fields keep the values the constructor gave them.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Checks that size fits the array, then packs. buffer and usedSize are updated only on
		/// success, so after a failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			}
			TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref tempWriteBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = tempWriteBuf.getBeginPtr();
                usedSize = tempWriteBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// The version is clamped first: 0 or any value above CURRVERSION becomes CURRVERSION, so
		/// with both constants at 1, a cutVer of 0 or 7 is packed as 1.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// The four scalars take 4 + 2 + 4 + 4 = 14 bytes before the description's length
			// prefix.
			iRet = destBuf.writeUInt32(dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt16(wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwBoomValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The string's byte length is only known after it is written, so its offset is saved
			// and 4 bytes are reserved here, then filled in at that offset after the write.
			int refOffDescLen = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			int iCurUsedSize = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero, so anything after an embedded zero
			// is dropped. A 128-byte array with no zero, or with its first zero at index 128,
			// fails here.
			int strLen = TdrTypeUtil.cstrlen(szDesc);
			if (strLen >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG_FOR_ARRARY;
			}

			iRet = destBuf.writeCString(szDesc, strLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The terminator is written explicitly and counted in the prefix: for "abc", 3 bytes
			// plus the zero are written, iRefLen is 4 and the prefix becomes 4.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			int iRefLen = (int)(destBuf.getUsedSize() - iCurUsedSize);
			iRet = destBuf.writeUInt32((uint)(iRefLen), refOffDescLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Only the first wEffectNum of the four slots are written; a count above 4 ends
			// packing with TDR_ERR_REF_VALUE_OVER_MAX.
			iRet = destBuf.writeUInt16(wEffectNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (4 < wEffectNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wEffectNum; i++) {
				iRet = astEffectList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Same pattern as the effect list, with a limit of 5 slots.
			iRet = destBuf.writeUInt16(wLimitNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (5 < wLimitNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wLimitNum; i++) {
				iRet = astLimitList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Same pattern, with a limit of 4 slots.
			iRet = destBuf.writeUInt16(wCostNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (4 < wCostNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wCostNum; i++) {
				iRet = astCostList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Same pattern, with a limit of 3 slots.
			iRet = destBuf.writeUInt16(wParentNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (3 < wParentNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			// Each nested record gets the already clamped cutVer, so the whole tree is packed at
			// one version.
			for (int i = 0; i < wParentNum; i++) {
				iRet = astParentList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is assigned even when unpacking fails, giving the bytes consumed up to the
		/// point of the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			}
			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref tempReadBuf, cutVer);
			usedSize = tempReadBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Mirrors pack field by field. Any change to the field order must be made in pack, unpack,
		/// load and visualize alike.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwBoomValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The prefix is the string length including its zero. It must not exceed the bytes
			// left, must not exceed szDesc's 128 bytes, and must be at least 1, since an empty
			// string still stores its terminator.
			uint off_szDesc = 0;
			iRet = srcBuf.readUInt32(ref off_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			else if((int)off_szDesc > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_WRONG_REAL_LEN;
			}
			else if ((int)off_szDesc > szDesc.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG_FOR_ARRARY;
			}
			else if (1 > off_szDesc) {
				return TdrError.ErrorType.TDR_ERR_STRING_VALUE_TOO_SHORT;
			}
		
			iRet = srcBuf.readCString(ref szDesc, (int)off_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			else if(0 != szDesc[(int)off_szDesc-1]) {
				return TdrError.ErrorType.TDR_ERR_STR_TRAIL_NULL_CHARACTOR_MISSED;
			}

			// The first zero must also be that last byte. For a prefix of 4 with bytes "ab", 0, 0,
			// cstrlen gives 2, and 2 + 1 = 3 does not equal 4, so the read is rejected.
			int strRealLen = (TdrTypeUtil.cstrlen(szDesc)+1);
			if(off_szDesc != strRealLen) {
				return TdrError.ErrorType.TDR_ERR_STR_TRAIL_NULL_CHARACTOR_MISSED;
			}

			// Each count is checked before its elements are read, so a count above the capacity
			// stops before an index past the array end.
			iRet = srcBuf.readUInt16(ref wEffectNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (4 < wEffectNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wEffectNum; i++) {
				iRet = astEffectList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wLimitNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (5 < wLimitNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			// Slots at or above wLimitNum are not touched and keep whatever values they held
			// before.
			for (int i = 0; i < wLimitNum; i++) {
				iRet = astLimitList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wCostNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (4 < wCostNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wCostNum; i++) {
				iRet = astCostList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wParentNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (3 < wParentNum) {
				return TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (int i = 0; i < wParentNum; i++) {
				iRet = astParentList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Same wrapper shape as unpack: usedSize reports the bytes consumed even on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			}
			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref tempReadBuf, cutVer);
			usedSize = tempReadBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Unlike unpack, this layout has no string length prefix and the counts are not
		/// range-checked. It uses the same clamping and BASEVERSION check.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwBoomValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// A fixed 128 is passed instead of a stored length, so the string takes its full
			// capacity in this layout.
			int strLen = 128;
			iRet = srcBuf.readCString(ref szDesc,strLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The count is stored as read, but the loop covers all four slots, so the input must
			// hold four effect records whatever the count says.
			iRet = srcBuf.readUInt16(ref wEffectNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			for (int i = 0;i < 4;i++) {
				iRet = astEffectList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wLimitNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The limit list is read in full, all 5 slots, in the same way.
			for (int i = 0;i < 5;i++) {
				iRet = astLimitList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wCostNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The cost list is read in full, all 4 slots.
			for (int i = 0;i < 4;i++) {
				iRet = astCostList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readUInt16(ref wParentNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The parent list is read in full, all 3 slots.
			for (int i = 0;i < 3;i++) {
				iRet = astParentList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// buffer receives whatever text was built, even if visualize stopped early with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent,Char separator) {
			TdrVisualBuf tempWriteBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref tempWriteBuf, indent, separator);
			buffer = tempWriteBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Each scalar and the string are printed under a bracketed label. Each array prints its
		/// count, then an index line and the nested record for each used slot.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,Char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			int i;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwID]","{0:d}",dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLevel]","{0:d}",wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCostTime]","{0:d}",dwCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwBoomValue]","{0:d}",dwBoomValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDesc]",szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wEffectNum]","{0:d}",wEffectNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}
			// A count above the capacity stops all output after the count line, so later fields
			// are not printed.
			if (4 < wEffectNum) {
				return  TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (i = 0;i < wEffectNum; i++) {
				// Null slots are skipped rather than printed; the constructor fills every slot, so
				// a null appears only if a caller has replaced one.
				if (null == astEffectList[i]) {
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astEffectList]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}

				// A negative indent is passed to nested records unchanged; otherwise they are
				// indented one level deeper than this record.
				if (0 > indent) {
					iRet = astEffectList[i].visualize(ref destBuf, indent,separator);
				}else {
					iRet = astEffectList[i].visualize(ref destBuf, indent + 1,separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLimitNum]","{0:d}",wLimitNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}
			if (5 < wLimitNum) {
				return  TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (i = 0;i < wLimitNum; i++) {
				if (null == astLimitList[i]) {
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astLimitList]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}

				if (0 > indent) {
					iRet = astLimitList[i].visualize(ref destBuf, indent,separator);
				}else {
					iRet = astLimitList[i].visualize(ref destBuf, indent + 1,separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCostNum]","{0:d}",wCostNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}
			if (4 < wCostNum) {
				return  TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (i = 0;i < wCostNum; i++) {
				if (null == astCostList[i]) {
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astCostList]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}

				if (0 > indent) {
					iRet = astCostList[i].visualize(ref destBuf, indent,separator);
				}else {
					iRet = astCostList[i].visualize(ref destBuf, indent + 1,separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wParentNum]","{0:d}",wParentNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            	return iRet;
			}
			if (3 < wParentNum) {
				return  TdrError.ErrorType.TDR_ERR_REF_VALUE_OVER_MAX;
			}

			for (i = 0;i < wParentNum; i++) {
				if (null == astParentList[i]) {
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astParentList]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}

				if (0 > indent) {
					iRet = astParentList[i].visualize(ref destBuf, indent,separator);
				}else {
					iRet = astParentList[i].visualize(ref destBuf, indent + 1,separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return  iRet;
				}
			}
			return iRet;
		}
		
		/// <summary>
		/// Checks size against the array length and delegates; because the inner overload never
		/// sets sizeInfo, the value passed in comes back unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size ,ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			}
			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(tempReadBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Reads nothing from srcBuf and always returns TDR_ERR_REFERENCE_BEFORE_DEFINE.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf ,ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_REFERENCE_BEFORE_DEFINE;
		}
		
		/// <summary>
		/// The field order below is the order of the data on the wire in pack, unpack and load.
		/// </summary>
		public UInt32 dwID;
		public UInt16 wLevel;
		public UInt32 dwCostTime;
		public UInt32 dwBoomValue;
		/// <summary>
		/// Holds zero-terminated bytes; only the bytes before the first zero are packed or printed.
		/// </summary>
		public byte[] szDesc;
		/// <summary>
		/// Each count gives how many leading slots of the array that follows are in use; pack,
		/// unpack and visualize reject counts above that array's capacity.
		/// </summary>
		public UInt16 wEffectNum;		/**<SkillEffectConfig的数量 */
		public SkillEffectConfig[] astEffectList;
		public UInt16 wLimitNum;		/**<KVConfig的数量 */
		public KVConfig[] astLimitList;
		public UInt16 wCostNum;		/**<CostConfig的数量 */
		public CostConfig[] astCostList;
		public UInt16 wParentNum;		/**<CLGSkillParent的数量 */
		public CLGSkillParent[] astParentList;
		/// <summary>
		/// Both constants are 1, so after clamping every accepted cutVer is 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}

}
