/*
 * Holds one record of tower-field weight settings and converts it between its fields and a TDR
 * byte stream. pack writes the fields in declaration order, unpack reads them back in that same
 * order, and load reads the same fields but always consumes all 128 array bytes. Each overload
 * that takes a byte[] wraps it in a reader or writer and hands off to the overload that takes a
 * buffer object. visualize renders the same fields as labelled text, using wTowerWeightCount to
 * decide how many szTowerWeight entries to show.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class ResPvPTowerFieldWeight : tsf4g_csharp_interface
	{
		public ResPvPTowerFieldWeight()
		{
			// The array is sized once to 128, the same limit pack, unpack and visualize check
			// wTowerWeightCount against and the exact number of bytes load reads, so it is never
			// reallocated during decoding.
			szTowerWeight = new byte[128];
		}
		/// <summary>
		/// Both versions are 1. After cutVer is normalised it is at least 1, so with these values
		/// the lower-version check in each codec method cannot fail, and no field depends on the
		/// version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt16 wLevelID;
		public byte bTowerFieldID;
		public byte bSingleWeight;
		public byte bAOEWeight;
		public byte bSlowWeight;
		public byte bPriority;
		public byte bVaildWeightRank;
		public byte bPriorityModify;
		/// <summary>
		/// Number of leading szTowerWeight entries that pack, unpack and visualize use; values
		/// above 128 make them return TDR_ERR_LOGIC_ERROR.
		/// </summary>
		public UInt16 wTowerWeightCount;
		public byte[] szTowerWeight;
		/// <summary>
		/// Leaves every field as it is and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			return iRet;
		}
		
		/// <summary>
		/// On success the caller's buffer is replaced by the writer's begin pointer and usedSize
		/// gets the bytes written; on failure both are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_USED_SIZE_EXCEED;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType terr = pack(ref destBuf, cutVer);
			if(terr == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}
		
		
		/// <summary>
		/// The layout is wLevelID (2 bytes), seven single bytes, wTowerWeightCount (2 bytes), then
		/// wTowerWeightCount array bytes, 11 + count bytes in all. For example, a count of 3 gives
		/// 14 bytes. unpack must read in exactly this order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			UInt32 iLoop = 0;
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or any value above CURRVERSION is treated as CURRVERSION. For example,
			// cutVer 0 becomes 1 and cutVer 5 also becomes 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUT_LOWER_VERSION_EXCEED;
			}
			/*wLevelID*/
			
			iRet = destBuf.writeUInt16(wLevelID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bTowerFieldID*/
			
			iRet = destBuf.writeUInt8(bTowerFieldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSingleWeight*/
			
			iRet = destBuf.writeUInt8(bSingleWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bAOEWeight*/
			
			iRet = destBuf.writeUInt8(bAOEWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSlowWeight*/
			
			iRet = destBuf.writeUInt8(bSlowWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriority*/
			
			iRet = destBuf.writeUInt8(bPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bVaildWeightRank*/
			
			iRet = destBuf.writeUInt8(bVaildWeightRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriorityModify*/
			
			iRet = destBuf.writeUInt8(bPriorityModify);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*wTowerWeightCount*/
			
			iRet = destBuf.writeUInt16(wTowerWeightCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*szTowerWeight*/
			if (128 < wTowerWeightCount)
			{
				return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
			}
			// Only the first wTowerWeightCount entries go out; the rest of the 128-byte array is
			// not serialised.
			for (iLoop = 0; iLoop < wTowerWeightCount; iLoop++)
			{
				iRet = destBuf.writeUInt8(szTowerWeight[iLoop]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		
		/// <summary>
		/// usedSize is set from the reader even when decoding fails, so on error it shows how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_USED_SIZE_EXCEED;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terr;
		}
		
		
		/// <summary>
		/// Decodes into the existing fields in the same order pack writes them. A failed read
		/// returns right away and leaves earlier fields already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			UInt32 iLoop = 0;
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUT_LOWER_VERSION_EXCEED;
			}
			/*wLevelID*/
			
			iRet = srcBuf.readUInt16(ref	wLevelID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bTowerFieldID*/
			
			iRet = srcBuf.readUInt8(ref	bTowerFieldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSingleWeight*/
			
			iRet = srcBuf.readUInt8(ref	bSingleWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bAOEWeight*/
			
			iRet = srcBuf.readUInt8(ref	bAOEWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSlowWeight*/
			
			iRet = srcBuf.readUInt8(ref	bSlowWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriority*/
			
			iRet = srcBuf.readUInt8(ref	bPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bVaildWeightRank*/
			
			iRet = srcBuf.readUInt8(ref	bVaildWeightRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriorityModify*/
			
			iRet = srcBuf.readUInt8(ref	bPriorityModify);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*wTowerWeightCount*/
			
			iRet = srcBuf.readUInt16(ref	wTowerWeightCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*szTowerWeight*/
			if (128 < wTowerWeightCount)
			{
				return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
			}
			// Entries at or beyond the decoded count are not touched and keep whatever values they
			// held before this call.
			for (iLoop = 0; iLoop < wTowerWeightCount; iLoop++)
			{
				iRet = srcBuf.readUInt8(ref	szTowerWeight[iLoop]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Same wrapper shape as the byte[] unpack, except that it calls load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_USED_SIZE_EXCEED;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terr;
		}
		
		
		/// <summary>
		/// Unlike unpack, this disables endian handling on the reader first and ignores
		/// wTowerWeightCount when reading the array. It always reads 2 + 7 + 2 + 128 = 139 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			UInt32 iLoop = 0;
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUT_LOWER_VERSION_EXCEED;
			}
			/*wLevelID*/
			
			iRet = srcBuf.readUInt16(ref	wLevelID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bTowerFieldID*/
			
			iRet = srcBuf.readUInt8(ref	bTowerFieldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSingleWeight*/
			
			iRet = srcBuf.readUInt8(ref	bSingleWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bAOEWeight*/
			
			iRet = srcBuf.readUInt8(ref	bAOEWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bSlowWeight*/
			
			iRet = srcBuf.readUInt8(ref	bSlowWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriority*/
			
			iRet = srcBuf.readUInt8(ref	bPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bVaildWeightRank*/
			
			iRet = srcBuf.readUInt8(ref	bVaildWeightRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*bPriorityModify*/
			
			iRet = srcBuf.readUInt8(ref	bPriorityModify);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*wTowerWeightCount*/
			
			iRet = srcBuf.readUInt16(ref	wTowerWeightCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*szTowerWeight*/
			for (iLoop = 0; iLoop < 128; iLoop++)
			{
				iRet = srcBuf.readUInt8(ref	szTowerWeight[iLoop]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// buffer is assigned the text collected so far even when the inner call fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return terr;
		}
		
		
		/// <summary>
		/// Each field is printed as a bracketed label with a decimal value. The array then gets a
		/// header carrying its count, its elements as space-prefixed decimals, and a final
		/// separator character.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			UInt32 iLoop = 0;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wLevelID]", "{0:d}", wLevelID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bTowerFieldID]", "{0:d}", bTowerFieldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bSingleWeight]", "{0:d}", bSingleWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bAOEWeight]", "{0:d}", bAOEWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bSlowWeight]", "{0:d}", bSlowWeight);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bPriority]", "{0:d}", bPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bVaildWeightRank]", "{0:d}", bVaildWeightRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bPriorityModify]", "{0:d}", bPriorityModify);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wTowerWeightCount]", "{0:d}", wTowerWeightCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The scalar fields have already been appended when this returns, so partial text
			// stays in destBuf.
			if (128 < wTowerWeightCount)
			{
				return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
			}
			
			// The count is cast to Int64 to match the parameter type printArray takes here.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTowerWeight]", (Int64)wTowerWeightCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// For example, count 2 with entries 5 and 9 appends " 5 9" after the array header,
			// then the separator.
			for (iLoop = 0; iLoop < wTowerWeightCount; iLoop++)
			{
				iRet = destBuf.sprintf(" {0:d}",szTowerWeight[iLoop]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			}
			iRet = destBuf.sprintf("{0}",separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		
		/// <summary>
		/// Wraps the bytes in a reader and delegates; the overload it calls returns an error
		/// without reading, so sizeInfo is never changed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_USED_SIZE_EXCEED;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_CSHARP_ERROR and does not read srcBuf or assign sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_CSHARP_ERROR;
		}
	}
}
