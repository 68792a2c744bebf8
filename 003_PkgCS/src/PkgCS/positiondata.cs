/*
 * Serializes three 32-bit signed values, iGender, iPositionX and iPositionY, through the
 * tsf4g_tdr_csharp buffers in that fixed order. The byte-array overloads check their arguments,
 * build a TdrWriteBuf or TdrReadBuf from the array and size, and then call the buffer overloads.
 * Those overloads normalize cutVer, check it against BASEVERSION and move the three fields one at
 * a time, stopping at the first error. load reads in the same order as unpack after calling
 * disableEndian on the buffer. visualize prints each field with a bracketed label, and getSizeInfo
 * always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
	public class positiondata:tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The wire order is iGender, then iPositionX, then iPositionY. pack, unpack, load and
		/// visualize all follow this order, so reordering it in only one method makes reads
		/// disagree with writes.
		/// </summary>
		public int iGender;
		public int iPositionX;
		public int iPositionY;
		public positiondata()
		{
		}
		/// <summary>
		/// Returns TDR_NO_ERROR without setting anything, so all three fields start at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array (for example, size 20 on a 12-byte
			// array), is rejected with TDR_ERR_INVALID_BUFFER_PARAMETER.
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// On failure, buffer and usedSize keep the caller's values.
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
			// A cutVer of 0, or anything above CURRVERSION, becomes 1 here and then meets
			// BASEVERSION; for example, cutVer 4 is treated as 1.
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each write ends the method on error, so a failure on iPositionY leaves the first two
			// values already in destBuf.
			iRet = destBuf.writeInt32(iGender);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iPositionX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iPositionY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack failed partway.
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
			// Fields are overwritten as they are read; if iPositionY fails, iGender and iPositionX
			// already hold the new values.
			iRet = srcBuf.readInt32(ref iGender);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPositionX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPositionY);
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
			// This call runs before anything is read; apart from it, load matches unpack step for
			// step.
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
			iRet = srcBuf.readInt32(ref iGender);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPositionX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPositionY);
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
			// buffer is assigned regardless of iRet.
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The {0:d} format prints each int in decimal, and the first failing print stops the
			// remaining fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGender]", "{0:d}", 
			iGender);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPositionX]", "{0:d}", 
			iPositionX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPositionY]", "{0:d}", 
			iPositionY);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// Any array that passes the checks above still gets the fixed error from the overload
			// below.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
