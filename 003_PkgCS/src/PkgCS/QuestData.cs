/*
 * Serializes a count-prefixed byte sequence of up to 1024 bytes, held in szFinishByte, to and from
 * TDR buffers, and renders it as hex text. The byte[] overloads wrap the array in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads, which return the first non-success code they
 * meet. pack and unpack move a 16-bit wCount followed by wCount single bytes, while load reads the
 * count and then all 1024 bytes. unpack and load overwrite the fields in place.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class QuestData : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Being unsigned, it needs only the upper limit checked; a value such as 2000 fits in the
		/// field but is rejected by pack, unpack and visualize.
		/// </summary>
		public ushort wCount;
		public byte[] szFinishByte;
		
		public QuestData()
		{
			// The capacity matches the 1024 limit, and the readers fill this array by index in
			// place.
			szFinishByte = new byte[1024];
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The outputs are assigned only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above 1 is clamped to 1, which the BASEVERSION check below then
			// accepts.
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = destBuf.writeUInt16((UInt16)(wCount));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			// Checked after wCount is written, so an oversize count fails with the two-byte prefix
			// already in the buffer.
			if(1024 < wCount)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			One_Var_18:
			{
				// Example: wCount 3 emits szFinishByte[0], [1] and [2], five bytes in all counting
				// the prefix.
				for(int i = 0;i < wCount; i++)
				{
					iRet = destBuf.writeUInt8((Byte)(szFinishByte[i]));
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize reflects how far reading got, even on failure.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readUInt16(ref wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			// wCount keeps the rejected value after this return.
			if(1024 < wCount)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			One_Var_18:
			{
				for(int i = 0;i < wCount; i++)
				{
					iRet = srcBuf.readUInt8(ref szFinishByte[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
			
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
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
			
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_APPLICATION_FAILURE;
			
			
			iRet = srcBuf.readUInt16(ref wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			One_Var_18:
			{
				// Ignores wCount for the loop and always reads 1024 bytes, so the input must hold
				// the count plus the full array for load to succeed.
				for(int i = 0;i < 1024; i++)
				{
					iRet = srcBuf.readUInt8(ref szFinishByte[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
			}
			
			
			
			
			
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
			
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			if(1024 < wCount)
				return TdrError.ErrorType.TDR_ERR_MORE_THAN_ARRAY_UP_LIMIT;
			
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szFinishByte]", wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			
			One_Var_18:
			{
				for(int i = 0;i < wCount; i++)
				{
					// No space is written between elements, so bytes 1 and 255 come out as
					// 0x010xff.
					iRet = destBuf.sprintf("0x{0:x2}", szFinishByte[i]);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						return iRet;
				}
				
				iRet = destBuf.sprintf("{0}", separator);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			
			
			
			
			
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
			// Returns the link-buffer failure code unconditionally, and sizeInfo is left
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_PROC_LINKBUF_ARRAY_TYPE_FAILURE;
		}
	}
}
