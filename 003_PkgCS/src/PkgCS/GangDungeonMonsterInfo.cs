/*
 * Carries a monster's 16-bit tag and 32-bit hit points and moves them to and from TDR buffers. The
 * byte[] overloads of pack, unpack and load check the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf and call the buffer overloads. Those handle wTag then iHp in that fixed order with no
 * length prefix, so a packed record is 2 + 4 = 6 bytes. load differs from unpack only in calling
 * disableEndian on the reader first, and visualize prints both fields in decimal.
 */
using tsf4g_tdr_csharp;

// Tag: Struct
namespace PkgCS 
{
	public class GangDungeonMonsterInfo : tsf4g_csharp_interface 
	{
		
		/// <summary>
		/// With both versions at 1, every cutVer, including 0 and values above 1, is treated as 1
		/// and no version error can be returned.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		/// <summary>
		/// No constructor is declared, so both fields start at 0 until unpack or load fills them.
		/// </summary>
		public ushort wTag;
		public int iHp;
		
    	#region TdrProxy Members
    	
    	public TdrError.ErrorType construct ()
    	{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return error;
    	}
		
    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			// Null, empty, or a size beyond the array length are rejected before any writer is
			// made.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType error = pack (ref writer, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				// Results are copied back only on success; a failed pack leaves usedSize
				// untouched.
				buffer = writer.getBeginPtr();
				usedSize = writer.getUsedSize();
			}
			
			return error;
    	}
    	
    	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
 
			// Order matters: unpack and load read wTag first, then iHp, so swapping these writes
			// would misalign every reader.
			error = destBuf.writeUInt16 (this.wTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
			error = destBuf.writeInt32 (this.iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
    
			
            return error;
    	}
    	
    	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrReadBuf reader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack (ref reader, cutVer);
			// usedSize is assigned whether or not unpack succeeded.
			usedSize = reader.getUsedSize();
			
			return error;
    	}
    	
    	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
    	{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
   
 
			// A read failure after wTag leaves wTag updated and iHp unchanged, so on error the
			// object can hold a mix of new and old values.
			error = srcBuf.readUInt16 (ref this.wTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
			error = srcBuf.readInt32 (ref this.iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   	
            			

			return error;
    	}   	
		
    	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrReadBuf loader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load (ref loader, cutVer);
			usedSize = loader.getUsedSize();
			
			return error;
    	}
    	 
    	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
    	{
            // disableEndian is the only step that separates load from unpack; the fields and their
            // order are the same.
            srcBuf.disableEndian();
    		
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
    	
			error = srcBuf.readUInt16 (ref this.wTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
   
			error = srcBuf.readInt32 (ref this.iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
   	
            			

			return error;
    	}
		
    	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    	{
			TdrVisualBuf visualizer = new TdrVisualBuf();
			
			TdrError.ErrorType error = visualize (ref visualizer, indent, separator);
			
			buffer = visualizer.getVisualBuf();
			
			return error;
    	}
    	 
    	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
    		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[wTag]", "{0:d}", wTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iHp]", "{0:d}", iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
		 
			return error;   			
    	}
		
    	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
    	{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo (srcBuf, ref sizeInfo);
			
			return error;
    	}
    	
    	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
			// Always returns TDR_ERR_NOT_METALIB_BASE_TYPE without touching sizeInfo.
			return TdrError.ErrorType.TDR_ERR_NOT_METALIB_BASE_TYPE;
    	}		
    	
		
		#endregion    		
	}
}
