/*
 * Serializes a list of up to 150 ResPassiveSkillIdipConfig entries through the tsf4g_tdr_csharp
 * buffers, with an Int32 count iCnt in front. Each byte[] overload of pack, unpack, load and
 * getSizeInfo checks its array arguments, wraps them in a TdrWriteBuf or TdrReadBuf and calls the
 * matching buffer overload. The buffer overloads normalize cutVer and then handle the count and
 * the entries in order. pack and unpack move only the first iCnt entries, while load reads the
 * count and then all 150 entries. The array is allocated once in the constructor and reused by
 * every read, and visualize renders the same data as text.
 */
using System;

namespace RESINFO {
	public class ResPassiveSkillIdipCfgList : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so the cutVer normalization in pack, unpack and load turns
		/// 0, 1 or any larger value into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of leading astCfgList entries that pack, unpack and visualize use; those three
		/// accept only 0 to 150.
		/// </summary>
		public int iCnt;	//被动技能个数
 
		/// <summary>
		/// Fixed 150-slot array; slots at or past iCnt keep whatever they held and are skipped by
		/// pack and unpack.
		/// </summary>
		public ResPassiveSkillIdipConfig[] astCfgList;	//被动技能配置列表

		public ResPassiveSkillIdipCfgList() {
			// Every slot is filled here, so the element calls in pack, unpack and load find an
			// object in each slot unless a caller replaces one.
			astCfgList = new ResPassiveSkillIdipConfig[150];
			for (int i4=0; i4<150; ++i4) {
				astCfgList[i4] = new ResPassiveSkillIdipConfig();
			}
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			// Rejects a null or empty array and a size larger than the array before any buffer is
			// built.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR== iRet) {
				// buffer and usedSize change only on success; on failure the caller keeps the
				// values it passed in.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			};
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,																uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// An out-of-range cutVer is clamped rather than rejected; only a value below
			// BASEVERSION fails.
			if(cutVer == 0 || ResPassiveSkillIdipCfgList.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipCfgList.CURRVERSION;
			}

			if (ResPassiveSkillIdipCfgList.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count is written before its range check, so on the two errors below destBuf
			// already holds these 4 bytes. A full write takes 4 + 28 × iCnt bytes; iCnt 2 gives
			// 60.
			iRet = destBuf.writeInt32((System.Int32)(iCnt));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (150 < iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries are written back to back with no separators, each with the same cutVer.
			for (int i1=0; i1<iCnt; i1++)
			{
				iRet = astCfgList[i1].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
																uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || ResPassiveSkillIdipCfgList.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipCfgList.CURRVERSION;
			}

			if (ResPassiveSkillIdipCfgList.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count's range is checked before any entry is read, so a bad count leaves
			// astCfgList unchanged, though iCnt itself already holds the bad value.
			iRet = srcBuf.readInt32(ref iCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			
			if (0 > iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (150 < iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Reads exactly iCnt entries in order; a failure partway leaves the earlier slots
			// updated.
			for (int i1=0; i1<iCnt; i1++)
			{
				iRet = astCfgList[i1].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(	ref byte[] buffer,
															int size,
															ref int usedSize,
															uint cutVer) {
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,																uint cutVer)
		{
			// disableEndian is called on srcBuf before any read; besides this, load differs from
			// unpack only in skipping the range check and in its loop bound.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || ResPassiveSkillIdipCfgList.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipCfgList.CURRVERSION;
			}

			if (ResPassiveSkillIdipCfgList.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count is stored but not range-checked and does not limit the loop below.
			iRet = srcBuf.readInt32(ref iCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			

			// All 150 entries are read, so load needs 4 + 150 × 28 = 4204 bytes whatever iCnt
			// says.
			for (int i1=0; i1<150; i1++)
			{
				iRet = astCfgList[i1].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref string buffer,
															int indent,
															char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(	ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
																		int indent,
																		char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// iCnt is printed before its range is checked, so a bad count still appears in the
			// output before the error returns.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;	
			} 
			if (150 < iCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
			} 

			for (int i1=0; i1<iCnt; ++i1)
			{
				// Slots nulled out by a caller are skipped without an index line.
				if (null == astCfgList[i1])
				{
					continue;
				} 
				
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCfgList]", i1, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged; otherwise each entry is nested
				// one level deeper, so 2 becomes 3.
				if (0 > indent) {
					iRet = astCfgList[i1].visualize(ref destBuf, indent, separator);
				} else {
					iRet = astCfgList[i1].visualize(ref destBuf, indent+1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	byte[] buffer,
																int size,
															ref uint sizeInfo) {
			// Only the length and size are checked here; the result comes from the overload below.
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iFlag = getSizeInfo(readBuf,  ref sizeInfo);
			
			return iFlag;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	tsf4g_tdr_csharp.TdrReadBuf srcBuf,			    	ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
			// byte[] overload ends the same way for any buffer that passes its checks.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
