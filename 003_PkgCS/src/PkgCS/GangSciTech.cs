/*
 * Carries a gang's level and a counted list of up to 100 GangSciTechPiece entries and moves them
 * to and from TDR buffers. The constructor fills all 100 slots so later calls can index any entry.
 * pack and unpack handle the level, then the one-byte count, then that many pieces through each
 * piece's own pack or unpack, so the count must be set before packing and is used only after its
 * 100 limit check. load reads all 100 slots whatever the count says. visualize prints the two
 * bytes in hex, then each counted piece one indent deeper.
 */
using tsf4g_tdr_csharp;

// Tag: Struct
namespace PkgCS 
{
	public class GangSciTech : tsf4g_csharp_interface 
	{
		
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		public byte bLevel;
		public byte bSciTechCnt;
		/// <summary>
		/// Only the first bSciTechCnt entries are packed, unpacked or printed; the array itself
		/// holds 100 slots.
		/// </summary>
		public GangSciTechPiece[] astSciTechList;	/* size_info{'type':'RefOutter','refer':'bSciTechCnt','version':1}*/
		
		public GangSciTech()
		{
			// Preallocating matters because unpack and load call methods on entries directly
			// without creating them.
			astSciTechList = new GangSciTechPiece[100];
			for (int i = 0; i < (int)100; i++)
			{
				astSciTechList[i] = new  GangSciTechPiece();
			}
		}
		
    	#region TdrProxy Members
    	
    	public TdrError.ErrorType construct ()
    	{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return error;
    	}
		
    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType error = pack (ref writer, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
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
 
			error = destBuf.writeUInt8 (this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
			error = destBuf.writeUInt8 (this.bSciTechCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
 			// A byte count can reach 255, so values from 101 to 255 are rejected here; a count of
 			// 3 packs entries 0, 1 and 2.
 			if (100 < this.bSciTechCnt)
 			{
 				return TdrError.ErrorType.TDR_ERR_REFER_NUM_ERROR;
 			}
 			for(int i = 0; i < this.bSciTechCnt; ++i)
            {
                // Each piece writes itself into the same destBuf right after the previous one,
                // with the same normalized cutVer.
                error = astSciTechList[i].pack (ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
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
			// usedSize is reported even after a failed unpack.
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
   
 
			error = srcBuf.readUInt8 (ref this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
			error = srcBuf.readUInt8 (ref this.bSciTechCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 		
            // The count is checked before any entry is touched, so a count over 100 never indexes
            // past the array; entries at or after the count are not cleared and keep earlier
            // values.
            if (100 < this.bSciTechCnt)
 			{
 				return TdrError.ErrorType.TDR_ERR_REFER_NUM_ERROR;
 			}
 			for(int i = 0; i < this.bSciTechCnt; ++i)
            {
                error = astSciTechList[i].unpack (ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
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
    	
			error = srcBuf.readUInt8 (ref this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
   
			error = srcBuf.readUInt8 (ref this.bSciTechCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
   
			// load ignores bSciTechCnt and reads every one of the 100 slots, so its input must
			// hold 100 pieces in the layout each piece's load reads.
			for(int i = 0; i < 100; ++i)
            {
                error = astSciTechList[i].load (ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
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
    		
			// Bytes are printed as two hex digits, so a level of 10 shows as 0x0a.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bLevel]", "0x{0:x2}", bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bSciTechCnt]", "0x{0:x2}", bSciTechCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
 			if (100 < this.bSciTechCnt)
 			{
 				return TdrError.ErrorType.TDR_ERR_REFER_NUM_ERROR;
 			}
 			for(int i=0; i<bSciTechCnt; i++)
			{
				// The constructor fills every slot, but a slot set to null later is skipped here
				// instead of failing.
				if (null == astSciTechList[i])
				{
					continue;
				}
				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSciTechList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
				
				// A negative indent is passed through unchanged; otherwise the piece is printed
				// one level deeper than its index line.
				if (0 > indent)
				{
					error = astSciTechList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astSciTechList[i].visualize(ref destBuf, indent+1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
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
			// Always returns TDR_ERR_NOT_METALIB_BASE_TYPE and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_NOT_METALIB_BASE_TYPE;
    	}		
    	
		
		#endregion    		
	}
}
