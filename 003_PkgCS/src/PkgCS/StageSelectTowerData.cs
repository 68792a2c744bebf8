/*
 * Stores up to four 32-bit tower ids and a byte count of how many are in use, and converts them to
 * and from bytes. pack and unpack use a variable layout: the count byte, then exactly that many
 * ids, so a count of 3 takes 1 + 3×4 = 13 bytes. load reads a fixed layout instead: the count byte
 * and then all four slots, 17 bytes, whatever the count says. visualize prints the count in hex
 * and then only the counted ids. pack, unpack and visualize fail with TDR_ERR_REFER_SURPASS_COUNT
 * when the count is above 4.
 */
using System;

namespace PkgCS
{
	public class StageSelectTowerData : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Number of leading SaveTowerIdList entries that hold data; pack, unpack and visualize
		/// touch only the first bSaveTowerIdCnt entries.
		/// </summary>
		public byte bSaveTowerIdCnt;
		public UInt32[]	SaveTowerIdList;	/* OBJVAR, <= 4 */
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public StageSelectTowerData ()
		{
			// Allocated with four slots, the same limit the count checks enforce, so a count that
			// passes those checks indexes within the array.
			SaveTowerIdList = new UInt32[4];
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {   
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {   
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {   
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }   
            return ret;
        }  
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{ 
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint i;

			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte is written before it is checked. A count above 4 therefore returns an
			// error after that byte has been written, and the byte[] wrapper then leaves buffer
			// and usedSize unchanged.
			ret = destBuf.writeUInt8(bSaveTowerIdCnt );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			if( 4 < bSaveTowerIdCnt )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the counted ids are written, 4 bytes each, and slots past bSaveTowerIdCnt are
			// not sent. For example, a count of 2 writes the first two ids, for 1 + 8 = 9 bytes.
			for(i=0;i<bSaveTowerIdCnt;i++)
			{
			    ret = destBuf.writeUInt32(SaveTowerIdList[i] );
			    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
                { 
                    return ret;
                }
			}

			
			return ret;
		}

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{ 
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint i;
                
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count read here replaces bSaveTowerIdCnt before it is validated, so after a
			// TDR_ERR_REFER_SURPASS_COUNT return the object holds the out-of-range count.
			ret = srcBuf.readUInt8(ref bSaveTowerIdCnt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{ 
				return ret;
			}
			if( 4 < bSaveTowerIdCnt )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Fills only the first count slots; slots beyond it keep whatever values they held
			// before the call.
			for(i=0;i<bSaveTowerIdCnt;i++)
			{
			    ret = srcBuf.readUInt32( ref SaveTowerIdList[i] );
			    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
                {
                    return ret;
                }
			}

			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{  
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint i;
        
			// Switches the caller's read buffer with disableEndian before the version check.
			srcBuf.disableEndian();
                
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Unlike unpack, the count is not checked here and the loop always reads all four
			// slots. load therefore consumes 1 + 4×4 = 17 bytes even when the count is 0, and
			// slots past the count are filled from the stream.
			ret = srcBuf.readUInt8(ref bSaveTowerIdCnt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			for(i=0;i<4;i++)
			{
			    ret = srcBuf.readUInt32( ref SaveTowerIdList[i] );
			    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
                {
                    return ret;
                }
			}

			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{   
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint i;

			// The count prints as two-digit hex, so 3 shows as 0x03. It is emitted before the
			// range check below, so a count of 5 still appears in the output before the error.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSaveTowerIdCnt]", "0x{0:x2}", bSaveTowerIdCnt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			if( 4 < bSaveTowerIdCnt )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// printArray is given the list label and the count. The loop then appends each id as a
			// space and a decimal number, so ids 7 and 12 give " 7 12".
			ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[SaveTowerIdList]", bSaveTowerIdCnt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			for(i=0;i<bSaveTowerIdCnt;i++)
			{
			    ret = destBuf.sprintf(" {0:d}", SaveTowerIdList[i] );
			    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
                { 
                    return ret;
                }
			}
			// The separator closes the id line once all counted ids are appended.
			ret = destBuf.sprintf("{0}", separator );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}


			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {   
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {   
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }   
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {  
            // Fixed result; sizeInfo is left as passed in.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	
	
	
}
