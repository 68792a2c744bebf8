/*
 * Gives the battle report request a byte wire form and a text dump: a signed byte chIsWin, the
 * nested stMyMapCfg, then stSecRoundEndData and stPvpSecRoundEndData. The last two are versioned.
 * They are written and read only when the clamped version is at least 81, so at a lower version
 * the layout ends after stMyMapCfg. As in the start response, byte-array entry points validate and
 * wrap the array in a TDR buffer, then call buffer overloads that clamp cutVer and recurse into
 * each nested record in the same field order. visualize prints all four fields whatever version
 * was used.
 */
namespace PkgCS
{
	/// <summary>
	/// CSDotaPVPBtlReportReq
	/// </summary>
	public class CSDotaPVPBtlReportReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// One byte on the wire, read and written before every other field.
		/// </summary>
		public sbyte chIsWin;
		public DotaPVPMatchNode stMyMapCfg;
		public SecRoundEndData stSecRoundEndData;
		public PvpSecRoundEndData stPvpSecRoundEndData;

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION  = 198;                                 
        /// <summary>
        /// Version at which stSecRoundEndData joins the layout. With cutVer 80 it is neither
        /// written nor read; with 81 or higher, or with 0, which is raised to 198, it is.
        /// </summary>
        public static readonly uint VERSION_stSecRoundEndData = 81;   
        /// <summary>
        /// Same threshold as stSecRoundEndData, so at any version the two versioned records are
        /// either both present or both absent.
        /// </summary>
        public static readonly uint VERSION_stPvpSecRoundEndData = 81;   
		/// <summary>
		/// All three nested records are created here because every serializing method calls into
		/// them directly, including the versioned ones that are only constructed rather than read
		/// at older versions.
		/// </summary>
		public  CSDotaPVPBtlReportReq()
		{
			stMyMapCfg = new DotaPVPMatchNode();
			stSecRoundEndData = new SecRoundEndData();
			stPvpSecRoundEndData = new PvpSecRoundEndData();
		}
		
		/// <summary>
		/// Leaves every field as it is and always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
		    return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before packing. buffer
		/// and usedSize change only on success, so a failed pack leaves the caller's values as they
		/// were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
			}
			
            return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    

	        // cutVer 0 or anything above 198 becomes 198. A value such as 50 is kept, and it later
	        // drops both versioned records from the output.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
			
			iRet = destBuf.writeInt8(this.chIsWin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}								
			// The clamped cutVer is handed to each nested record so the whole message is packed at
			// one version.
			iRet = this.stMyMapCfg.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    // Skipping this block at versions below 81 produces the older layout that ends after
		    // stMyMapCfg. unpack and load make the same check, so writer and reader agree on where
		    // the message ends.
		    if(VERSION_stSecRoundEndData <= cutVer)
		    {
				iRet = this.stSecRoundEndData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}		    

		    if(VERSION_stPvpSecRoundEndData <= cutVer)
		    {
				iRet = this.stPvpSecRoundEndData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}		    
			
		    return iRet;
		}
		
 		/// <summary>
 		/// Same argument checks as pack; usedSize is copied from the read buffer even when the
 		/// inner unpack fails.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);           
            usedSize = srcBuf.getUsedSize();
            return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
				
			// Fields are read in the order pack writes them; any reordering must be made on both
			// sides together.
			iRet = srcBuf.readInt8(ref this.chIsWin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
							
			iRet = this.stMyMapCfg.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    if(VERSION_stSecRoundEndData <= cutVer)
		    {			
				iRet = this.stSecRoundEndData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
			    // At versions below 81 these bytes are not in the message, so construct is called
			    // on the record in place of reading it, and any error it reports is returned. For
			    // example, with cutVer 50 only chIsWin and stMyMapCfg are consumed, then both
			    // versioned records are constructed.
			    iRet = this.stSecRoundEndData.construct();
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}	

		    if(VERSION_stPvpSecRoundEndData <= cutVer)
		    {			
				iRet = this.stPvpSecRoundEndData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}	
			else
			{
			    iRet = this.stPvpSecRoundEndData.construct();
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}

		    return iRet;
		}

		/// <summary>
		/// Same argument checks as unpack, with usedSize likewise set from the read buffer whatever
		/// the result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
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

		/// <summary>
		/// Differs from unpack only in calling disableEndian on the buffer first and in using load
		/// on the nested records; the version rule for the last two fields is the same.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            		    
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
	        

		
			iRet = srcBuf.readInt8(ref this.chIsWin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
							
			iRet = this.stMyMapCfg.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		

		    if(VERSION_stSecRoundEndData <= cutVer)
		    {
				iRet = this.stSecRoundEndData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}				
			}
			else
			{
			    iRet = this.stSecRoundEndData.construct();
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}		    

		    if(VERSION_stPvpSecRoundEndData <= cutVer)
		    {
				iRet = this.stPvpSecRoundEndData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}				
			}		    
			else
			{
			    iRet = this.stPvpSecRoundEndData.construct();
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}	    

		    return iRet;
		}
		
		/// <summary>
		/// Builds into a fresh visual buffer and copies its text into buffer even if the inner call
		/// stopped on an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			
			return iRet;	
		}

		/// <summary>
		/// Prints all four fields whatever version the object was read at, so after a read below
		/// version 81 the two versioned records appear as construct left them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsWin]", "0x{0:x2}",this.chIsWin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
					

			// Each nested record gets a header line here, then its own fields.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMyMapCfg]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the nested record unchanged; otherwise its fields are
			// printed one level deeper.
			if(0> indent)
			{
				iRet = this.stMyMapCfg.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMyMapCfg.visualize(ref destBuf, indent + 1, separator);
			}			
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSecRoundEndData]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(0> indent)
			{
				iRet = this.stSecRoundEndData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stSecRoundEndData.visualize(ref destBuf, indent + 1, separator);
			}			
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
						
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpSecRoundEndData]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(0> indent)
			{
				iRet = this.stPvpSecRoundEndData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stPvpSecRoundEndData.visualize(ref destBuf, indent + 1, separator);
			}			
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
		    return iRet;		
		}


		/// <summary>
		/// A call that passes these checks always ends in the inner overload, which returns
		/// TDR_ERR_NOT_SUPPORT_TYPE and leaves sizeInfo unwritten.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}

	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_TYPE;
		}
	};


}
