/*
 * Serializes a notification made of two CSDailyQuestData records placed one after the other, using
 * the TDR buffer library. Each byte-array entry point checks its arguments, wraps the array in a
 * TDR buffer object and calls the overload that takes that object. That overload normalizes cutVer
 * and then calls the same method on each nested record in a fixed order: stCompleteDailyQuestData
 * first, then stDailyQuestData. The nested records produce and consume all the actual bytes. This
 * class only sets their order and stops at the first error code.
 */
using System;

namespace PkgCS
{
	public class CSDailyQuestNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// These bound the cutVer that pack, unpack and load accept. Both are 1, so every request
		/// ends up at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Packed and read first. The two records share one buffer back to back, so changing the
		/// call order in pack without doing the same in unpack and load would misalign every read.
		/// </summary>
		public CSDailyQuestData stCompleteDailyQuestData;
		public CSDailyQuestData stDailyQuestData;
		
		//construct
		public CSDailyQuestNtf()
		{
			// Both records are allocated here because pack, unpack, load and visualize call into
			// them without a null check.
			stCompleteDailyQuestData = new CSDailyQuestData();
			stDailyQuestData = new CSDailyQuestData();
		}
		/// <summary>
		/// There is nothing to initialize, so this always reports success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		
		// pack
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer object is made. A size equal to the array length is allowed.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's array and usedSize are updated only on success, so after a failed
				// pack usedSize keeps the value the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			
			return iRet;
		}
		
		// pack
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION is treated as the current version. For example, 0
			// and 7 both become 1, and 1 then passes the BASEVERSION check below, so with both
			// constants at 1 the mismatch return is not reached.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}
			
			// Each nested pack gets the normalized cutVer and writes into the same destBuf. The
			// first non-success result is returned as is, and the second record is not attempted.
			iRet = stCompleteDailyQuestData.pack(ref destBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stDailyQuestData.pack(ref destBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		
		
		// unpack
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is set even when unpack fails, so it reflects how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		// unpack
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}
			
			// The read order must match the write order in pack.
			iRet = stCompleteDailyQuestData.unpack(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stDailyQuestData.unpack(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		// load
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		// load
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// This call is the only difference from unpack. It is made before the version check,
			// so it has already run on srcBuf even when a version error is returned.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}
			
			iRet = stCompleteDailyQuestData.load(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stDailyQuestData.load(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		// visualize
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer , Int32 indent, char separator)
		{
			
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		// visualize
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , Int32 indent,  char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each record is preceded by its label. If printing the label fails, that record's
			// contents are skipped.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCompleteDailyQuestData]", true);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the nested record unchanged. A non-negative one grows
			// by one so the record prints a level deeper; for example, indent 2 gives the nested
			// fields indent 3.
			if (0 > indent)
			{
				iRet = stCompleteDailyQuestData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stCompleteDailyQuestData.visualize(ref destBuf, indent + 1, separator);
			}
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailyQuestData]", true);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > indent)
			{
				iRet = stDailyQuestData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stDailyQuestData.visualize(ref destBuf, indent + 1, separator);
			}
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		// 获得sizeinfo
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
		{
			
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			// The read buffer is built only to forward it to the overload below.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo );
			
			return iRet;
		}
		
		// 获得sizeinfo
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref UInt32 sizeInfo )
		{
			// Returns this code for any srcBuf and leaves sizeInfo untouched, so no size can be
			// obtained from this type.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED_YET;
		}
	}
}
