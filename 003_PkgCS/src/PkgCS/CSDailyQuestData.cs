/*
 * Serializes a record of an Int32 iQuestId, a UInt64 ullResetTime and two nested records,
 * DailyQuestFiniInfo stInfo and CSDailyQuestStaticData stStaticData, and prints it as indented
 * text. The buffer overloads handle the two scalars themselves. They then pass the same reader or
 * writer, plus the clamped cutVer, to stInfo and then stStaticData, so all four parts sit back to
 * back in one byte stream. Byte-array overloads only validate and wrap the array before
 * delegating. Each step returns the first non-success code it meets.
 */
using System;

namespace PkgCS
{
	public class CSDailyQuestData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public Int32 iQuestId;
		public UInt64 ullResetTime;
		public DailyQuestFiniInfo stInfo;
		public CSDailyQuestStaticData stStaticData;
		
		//construct
		public CSDailyQuestData()
		{
			// Both nested records are created here because pack, unpack, load and visualize call
			// into them without a null check. Setting either to null afterwards makes those calls
			// throw NullReferenceException.
			stInfo = new DailyQuestFiniInfo();
			stStaticData = new CSDailyQuestStaticData();
		}
		/// <summary>
		/// Returns TDR_NO_ERROR without calling construct on stInfo or stStaticData, so any setup
		/// their own construct does is not run from here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		
		// pack
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			
			// A null or empty array, or a size beyond its length, is refused with
			// TDR_ERR_INVALID_PARAMETER. A shorter size, such as 40 for a 128-byte array, is
			// accepted and passed on.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// If any part fails, including one of the nested records, buffer and usedSize stay as
			// the caller passed them.
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			
			return iRet;
		}
		
		// pack
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION. stInfo and
			// stStaticData receive this clamped value, not the caller's.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}
			
			iRet = destBuf.writeInt32(iQuestId);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt64(ullResetTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Order matters: stInfo follows ullResetTime and comes before stStaticData. unpack and
			// load read in the same order, so moving one call on only one side misreads every
			// later part.
			iRet = stInfo.pack(ref destBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A failure here is returned as is, after the earlier parts were already written. The
			// byte-array pack then leaves usedSize unchanged.
			iRet = stStaticData.pack(ref destBuf, cutVer);
			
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
			
			// usedSize is taken from the shared reader even after a failed unpack. It shows where
			// the reader stood after the last step that ran, including nested reads.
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
			
			iRet = srcBuf.readInt32(ref iQuestId);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullResetTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// stInfo reads from the same reader right after ullResetTime, matching the order pack
			// used.
			iRet = stInfo.unpack(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stStaticData.unpack(ref srcBuf, cutVer);
			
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
			// disableEndian is called before the version check, and before stInfo.load and
			// stStaticData.load get the same reader. Apart from this call, load reads the same
			// parts in the same order as unpack.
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
			
			iRet = srcBuf.readInt32(ref iQuestId);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullResetTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stInfo.load(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stStaticData.load(ref srcBuf, cutVer);
			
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
			
			// iQuestId and ullResetTime are printed in decimal at the caller's indent.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuestId]", "{0:d}", iQuestId);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullResetTime]", "{0:d}", ullResetTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Each nested record gets a header line from printVariable with true, and then its own
			// fields one level deeper.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInfo]", true);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the nested record unchanged, while 0 or more is
			// raised by one. So indent 0 prints stInfo's fields at 1, and indent -1 keeps them at
			// -1.
			if (0 > indent)
			{
				iRet = stInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stInfo.visualize(ref destBuf, indent + 1, separator);
			}
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStaticData]", true);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// stStaticData follows the same indent rule as stInfo, so both nested records print at
			// the same depth.
			if (0 > indent)
			{
				iRet = stStaticData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stStaticData.visualize(ref destBuf, indent + 1, separator);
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
			
			// Wraps the first size bytes and returns whatever the reader overload gives.
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo );
			
			return iRet;
		}
		
		// 获得sizeinfo
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref UInt32 sizeInfo )
		{
			// Returns TDR_ERR_NOT_IMPLEMENTED_YET without reading srcBuf, so sizeInfo keeps the
			// caller's value.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED_YET;
		}
	}
}
