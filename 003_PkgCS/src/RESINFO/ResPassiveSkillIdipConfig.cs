/*
 * Holds one skill record of seven Int32 values and moves it between objects, byte buffers and text
 * through the tsf4g_tdr_csharp buffers. The record is laid out as iSkillId, iSkillType,
 * iSkillLevel and the four PropertyFactor values, 28 bytes in all with no count or padding. pack
 * writes that order, unpack and load read it back in the same order, and visualize prints it. The
 * byte[] overloads check the arguments, wrap the array in a buffer and call the buffer overloads;
 * ResPassiveSkillIdipCfgList calls the buffer overloads directly for each slot it handles.
 */
using System;

namespace RESINFO {
	public class ResPassiveSkillIdipConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so every cutVer passed in becomes 1 and the BASEVERSION check
		/// below never fails.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// No field value is range-checked in this class; any Int32 passes through pack, unpack and
		/// load unchanged.
		/// </summary>
		public int iSkillId;	//技能编号
 
		public int iSkillType;	//技能类型:0.普通攻击,1.原始技能,2.[被动]技能,3.主动技能,11.闪现技能,12.大招技能,13.吟唱技能
 
		public int iSkillLevel;	//技能等级
 
		/// <summary>
		/// Every loop here runs over indices 0 to 3, so the array must keep at least four elements
		/// or those loops throw IndexOutOfRangeException.
		/// </summary>
		public int[] PropertyFactor;	//属性加成系数:【攻击力】;【生命】;【物理防御】;【魔法防御】

		public ResPassiveSkillIdipConfig() {
			// Allocated once and reused; unpack and load write into the existing elements instead
			// of replacing the array.
			PropertyFactor = new int[4];
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and leaves the fields as they are, including the zeros set at
		/// construction.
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
			// A null or empty array, or a size past the end of the array, is rejected before any
			// buffer is built.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR== iRet) {
				// On success buffer is replaced by the write buffer's start and usedSize becomes
				// the bytes written, 28 for one record; on failure both stay as the caller passed
				// them.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			};
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(	ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,																uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 selects the current version; a value newer than CURRVERSION is clamped down
			// rather than rejected.
			if(cutVer == 0 || ResPassiveSkillIdipConfig.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipConfig.CURRVERSION;
			}

			if (ResPassiveSkillIdipConfig.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write is checked and the method stops at the first failure, so a short buffer
			// can leave a partial record in destBuf.
			iRet = destBuf.writeInt32((System.Int32)(iSkillId));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32((System.Int32)(iSkillType));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32((System.Int32)(iSkillLevel));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// The four factors follow the three scalars with no length prefix; the count is fixed
			// at 4 on both the writing and reading side.
			for (int i2=0; i2<4; ++i2)
			{
				iRet = destBuf.writeInt32((System.Int32)(PropertyFactor[i2]));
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
			// usedSize is filled in on failure too, giving the bytes consumed before the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
																uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || ResPassiveSkillIdipConfig.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipConfig.CURRVERSION;
			}

			if (ResPassiveSkillIdipConfig.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Fields are overwritten one by one, so a read that fails partway leaves earlier
			// fields with new values and later ones with old values.
			iRet = srcBuf.readInt32(ref iSkillId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSkillType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSkillLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			

			for (int i2=0; i2<4; ++i2)
			{
				// Reads straight into the existing array elements by reference.
				iRet = srcBuf.readInt32(ref PropertyFactor[i2]);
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
			// disableEndian is called on srcBuf before any read; apart from this the body matches
			// unpack, with the same field order and checks.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || ResPassiveSkillIdipConfig.CURRVERSION < cutVer) {
				cutVer = ResPassiveSkillIdipConfig.CURRVERSION;
			}

			if (ResPassiveSkillIdipConfig.BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iSkillId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSkillType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSkillLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
			

			for (int i2=0; i2<4; ++i2)
			{
				iRet = srcBuf.readInt32(ref PropertyFactor[i2]);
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
			
			// Each scalar is printed in the {0:d} decimal format under its bracketed name.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillId]", "{0:d}", iSkillId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillType]", "{0:d}", iSkillType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillLevel]", "{0:d}", iSkillLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// printArray emits the header for a 4-element array, then the loop appends each value
			// with a leading space, so factors 10, 0, 5, 0 give " 10 0 5 0".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[PropertyFactor]", 4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for ( int i2=0; i2<4; ++i2)
			{
				iRet = destBuf.sprintf(" {0:d}", PropertyFactor[i2]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// The separator character is appended after the last value to end the array's output.
			iRet = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(	byte[] buffer,
																int size,
															ref uint sizeInfo) {
			// Checks the length and size only, then delegates to the overload below.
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
			// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
