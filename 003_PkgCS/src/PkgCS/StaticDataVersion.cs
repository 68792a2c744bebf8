/*
 * Serializes a record of two 32-bit integers, iKey followed by iVersion, to and from byte buffers
 * using the tsf4g_tdr_csharp buffer types, and renders it as text. Each byte-array overload checks
 * the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands it to the overload
 * that takes that buffer type, which does the field-by-field work. pack, unpack and load all clamp
 * the requested cut version the same way and handle the fields in the same order, so unpack reads
 * back what pack wrote. Every method reports its outcome as a TdrError.ErrorType value.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	
	public class StaticDataVersion : tsf4g_csharp_interface
	{
		
		/// <summary>
		/// Both bounds are 1, so the clamp in pack, unpack and load turns every cutVer into 1: 0
		/// becomes 1, 1 stays 1, and 7 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iKey;
		public int iVersion;
		
		public StaticDataVersion()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written; a size smaller than the array is accepted. buffer and usedSize are replaced
		/// only when the write succeeds, so on failure the caller keeps its own array and its
		/// previous usedSize.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			// iKey is written before iVersion, and unpack and load read in this same order, so
			// swapping these two writes would swap the fields on the reading side.
			iRet = destBuf.writeInt32(iKey);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iVersion);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, unlike in pack, so it gives what the read
			// buffer had consumed when it stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			// A failed read returns at once; if the iVersion read fails, iKey already holds the
			// newly read value.
			iRet = srcBuf.readInt32(ref iKey);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iVersion);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) 
						|| ((0 == buffer.GetLength(0)) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this call the method matches unpack in version clamp and field order; the
			// call changes the caller's srcBuf and is not reverted before returning.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((0 == cutVer) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_LOWER_VERSION;
			}
			iRet = srcBuf.readInt32(ref iKey);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iVersion);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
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
			// Each field is printed with its bracketed name in decimal format, and printing stops
			// at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKey]", "{0:d}", iKey);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVersion]", "{0:d}", iVersion);
			if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			return iRet;
		}
		
		// dummy function
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0) 
						|| (size > buffer.GetLength(0))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf ckBuf = new TdrReadBuf(ref buffer,  size);
			TdrError.ErrorType iRet = getSizeInfo((TdrReadBuf)(ckBuf), ref sizeInfo);
			return iRet;
		}
		// dummy function
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Ignores srcBuf and leaves sizeInfo unchanged, so the byte-array overload above
			// returns this error for any array that passes its length checks.
			return TdrError.ErrorType.TDR_ERR_GETSIZEINFO_UNKNOWN_METALIB_VERSION;
		}
	}
}
