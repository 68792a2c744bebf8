/*
 * Serializes one unsigned 32-bit flag, dwFlag, through TDR buffers. The byte-array overloads of
 * pack, unpack and load check the array, wrap it in a write or read buffer and pass it to the
 * buffer overloads. Those overloads settle cutVer and then move dwFlag. visualize renders the flag
 * as text, and getSizeInfo reports that no size information is set.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
	public class statusmark:tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the only serialized field, so a packed statusmark is this one 32-bit unsigned
		/// value.
		/// </summary>
		public uint dwFlag;
		public statusmark()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before any buffer is
		/// made. On success, buffer is reassigned from the write buffer and usedSize receives the
		/// bytes written; on failure both keep their old values.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both version constants
			// at 1, every call goes on with cutVer 1 (0 becomes 1, 5 becomes 1).
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt32(dwFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// usedSize is set even when unpacking fails, so it reports how far the read buffer
		/// advanced.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32(ref dwFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint  cutVer)
		{
			// load differs from unpack only in calling disableEndian on the read buffer before the
			// version check and the read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32(ref dwFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints dwFlag in decimal under the label [dwFlag], using the caller's indent and
			// separator.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlag]", "{0:d}", 
			dwFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// This overload checks the array size and wraps it, but the buffer overload it calls
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the buffer holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
