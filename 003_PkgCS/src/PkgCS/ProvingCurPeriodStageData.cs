/*
 * Serializes a counted list of up to 64 ProvingCurPeriodStage records: a 16-bit count wStageCnt
 * followed by that many entries. Each entry is packed or unpacked through its own methods with the
 * same cutVer. The constructor fills all 64 slots, so the loops can call into any entry, and
 * unpack reuses those objects in place. load differs from unpack: it disables endian handling and
 * reads all 64 slots regardless of the count. visualize prints the count and then each used entry
 * one indent level deeper.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using UnityEngine;

namespace PkgCS
{
	public class ProvingCurPeriodStageData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// cutVer is brought into the range 1..224 before use and is passed unchanged to every
		/// entry.
		/// </summary>
		public static readonly uint CURRVERSION = 224;
		public ushort wStageCnt;
		public ProvingCurPeriodStage [] astProvingCurPeriodStage;
		public ProvingCurPeriodStageData()
		{
			// All 64 slots are allocated up front; the count, not the array length, marks how many
			// are in use.
			astProvingCurPeriodStage = new ProvingCurPeriodStage[64];
			for (int i = 0; i < 64; ++i)
				astProvingCurPeriodStage[i] = new ProvingCurPeriodStage();
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			// This class reports TDR_ERR_INVALID_PARAMETER for a null or empty array, or a size
			// longer than the array.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a cutVer of 0 or 300 becomes 224, while 100 is kept and handed down to each
			// entry.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			iRet = destBuf.writeUInt16( wStageCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The count is written first and only then bounded; a count above 64 fails here, so
			// only indexes 0..wStageCnt-1 of the 64-slot array are ever packed.
			if (64 < wStageCnt)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_VALUE_TOO_LARGE;
			for (int i = 0; i < wStageCnt; ++ i )
			{
				iRet = this.astProvingCurPeriodStage[i].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			// The count from the stream overwrites wStageCnt before the bound check, so after a
			// too-large error the field holds the rejected value.
			iRet = srcBuf.readUInt16( ref wStageCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (64 < wStageCnt)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_VALUE_TOO_LARGE;
			for (int i = 0; i < wStageCnt; ++ i )
			{
				// Entries are unpacked into the existing slot objects; slots past the count keep
				// whatever they held before.
				iRet = this.astProvingCurPeriodStage[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// load turns off endian handling and, unlike unpack, does not check wStageCnt against
			// 64.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			iRet = srcBuf.readUInt16( ref wStageCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Reads the full 64-entry array whatever the count says, so the loaded stream must
			// hold every slot in the fixed layout.
			for (int i = 0; i < 64; ++ i )
			{
				iRet = this.astProvingCurPeriodStage[i].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed first so a reader knows how many indexed entries follow.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageCnt]","{0:d}", wStageCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (64 < wStageCnt)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_VALUE_TOO_LARGE;
			for (int i = 0; i < wStageCnt; ++ i )
			{
				// Null slots are skipped; the index printed as a header lets each nested block be
				// matched to its slot.
				if (null == astProvingCurPeriodStage[i])
					continue;
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astProvingCurPeriodStage]",i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// A negative indent is passed through unchanged; otherwise nested entries go one
				// level deeper, e.g. indent 2 prints entries at 3.
				if (0 > indent) {
					iRet =this.astProvingCurPeriodStage[i].visualize(ref destBuf, indent, separator);
				}	else {
					iRet =this.astProvingCurPeriodStage[i].visualize(ref destBuf, indent+1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))  )
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public new tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is not supported here; this error is returned without reading srcBuf.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HUGE_LEVEL_OVERFLOW;
		}
	};//end of class ProvingCurPeriodStageData
}
