/*
 * Serializes a single unsigned 32-bit value, dwTowerId, to and from TDR buffers and prints it as
 * text. The byte[] overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and delegate
 * to the buffer overloads. unpack and load both read the same one field, and load first calls
 * disableEndian on the buffer. No constructor is declared, so dwTowerId starts at 0.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class TaskEvent_TowerSummon : tsf4g_csharp_interface 
	{
		/// <summary>
		/// With both bounds at 1, every cutVer passes the version check after clamping.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public uint dwTowerId;
		
		
		
		/// <summary>
		/// Performs no initialization and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size beyond its length, fails before any buffer is
			// built.
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize change only when the write succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = destBuf.writeUInt32((UInt32)(dwTowerId));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is set on failure too, for example when the input is too short for the id.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readUInt32(ref dwTowerId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Unlike unpack, load calls disableEndian before reading the id.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readUInt32(ref dwTowerId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);
			
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Returns the link-buffer failure code unconditionally, and sizeInfo stays as the
			// caller passed it.
			return TdrError.ErrorType.TDR_ERR_PROC_LINKBUF_ARRAY_TYPE_FAILURE;
		}
	}
}
