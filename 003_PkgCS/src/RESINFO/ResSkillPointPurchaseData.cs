/*
 * Serializes one record of two unsigned 32-bit values, a purchase count followed by its cost,
 * using the tsf4g TDR buffer classes. The byte-array overloads of pack, unpack and load validate
 * the caller's buffer, wrap it in a writer or reader and call the buffer overload. That overload
 * handles the fields in declaration order and returns at the first code that is not success. Both
 * fields are fixed-width, so pack, unpack and load share one 8-byte layout, and load also switches
 * off endian handling on the reader first. visualize prints both values in decimal, and
 * getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Declaration order is the wire order: count first, then cost.
/// </summary>
public class ResSkillPointPurchaseData : tsf4g_csharp_interface
{
		public ResSkillPointPurchaseData()
    {
    }

    /// <summary>
    /// Both versions are 1, so every cutVer clamps to 1 and passes the version check.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION  = 1;
		public uint dwPurchaseCount;	//技能点购买次数
		public uint dwPurchaseCost;	//技能点需要的钻石数量

  	public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			
			return iRet;
		}
		
		
    /// <summary>
    /// The caller's buffer and usedSize change only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
			          buffer = destBuf.getBeginPtr();
			          usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or any value above the current version, is treated as the current
			// version.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				    	
			// Each uint takes 4 bytes, so a packed record is 8 bytes with the count in the first
			// 4.
			iRet = destBuf.writeUInt32(this.dwPurchaseCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	
		iRet = destBuf.writeUInt32(this.dwPurchaseCost);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	
			
			return iRet;
		}
		    
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Set even when unpacking fails, so it shows how far reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref this.dwPurchaseCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt32(ref this.dwPurchaseCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    	
			return iRet;
		}
	    
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads the same two fields in the same order as unpack. The difference is the endian
		/// switch, which stays on the caller's reader because it is passed by ref.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref this.dwPurchaseCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt32(ref this.dwPurchaseCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    	
			return iRet;
		}
	 
				
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				
		// Both values print in decimal with their field names as labels.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurchaseCount]", "{0:d}", this.dwPurchaseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurchaseCost]", "{0:d}", this.dwPurchaseCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
			
			return iRet;
		}
		
		/// <summary>
		/// With a valid array the result comes from the overload below, which returns the not-set
		/// code without reading anything.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
}

}
