/*
 * Serializes an area record made of a byte count bPureLevelCount, up to 30 PureLevelStage entries,
 * and two fields that exist only from version 156: bIsUnlock and wTreasureBoxState. A cutVer of 0
 * or above 156 becomes 156, and a value below 152 is rejected. The resulting cutVer decides
 * whether the two trailing fields go on the wire; when reading an older version they are set to 0.
 * The byte-array overloads wrap the array and delegate to the buffer overloads. load differs from
 * unpack by disabling endian handling and reading all 30 list slots.
 */
using System;

namespace PkgCS
{
	public class PureAreaData : tsf4g_csharp_interface 
	{
		public byte bPureLevelCount;
		/// <summary>
		/// Fixed array of 30 slots; pack, unpack and visualize handle only the first
		/// bPureLevelCount of them.
		/// </summary>
		public PureLevelStage[]	astPureLevelList;	/* OBJVAR, <= 30 */
		public byte bIsUnlock;	/* vesion >= 156 */
		public ushort wTreasureBoxState;	/* vesion >= 156 */
		/// <summary>
		/// Versions gate the wire layout: at 152..155 the record ends after the list, and at 156 it
		/// gains one byte for bIsUnlock and two bytes for wTreasureBoxState.
		/// </summary>
		public static readonly uint BASEVERSION = 152;
		public static readonly uint CURRVERSION = 156;
		public static readonly uint VERSION_bIsUnlock = 156;
		public static readonly uint VERSION_wTreasureBoxState = 156;
	
		public PureAreaData ()
		{
			// All 30 slots are created up front so unpack and load can fill them in place.
			astPureLevelList = new PureLevelStage[30];
			for( int i=0; i<30; ++i ) {
				astPureLevelList[i] = new PureLevelStage();
			}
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
                // A null or empty array, or a size beyond the array length, is refused before
                // anything is written.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {   
                // Only on success are the caller's buffer and usedSize replaced; on an error they
                // keep the values passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }   
            return ret;
        }  
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{ 
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint i;

			// Example: a cutVer of 0 or 200 becomes 156, so both trailing fields are written; 153
			// writes the list only; 100 returns TDR_ERR_CUTVER_TOO_SMALL.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt8(bPureLevelCount );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			// The count byte has already been written when a value above 30 is rejected with
			// TDR_ERR_REFER_SURPASS_COUNT.
			if( 30 < bPureLevelCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Every entry receives the same cutVer, so each PureLevelStage applies its own version
			// rules to that value.
			for(i=0;i<bPureLevelCount;i++)
			{
			    ret = astPureLevelList[i].pack(ref destBuf, cutVer);
			    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
			}
			// Both trailing fields share version 156, so for any accepted cutVer they are either
			// both written or both omitted.
			if(VERSION_bIsUnlock <= cutVer)
			{
				ret = destBuf.writeUInt8( bIsUnlock );
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
				{ 
					return ret;
				}
			}
			if(VERSION_wTreasureBoxState <= cutVer)
			{
				ret = destBuf.writeUInt16( wTreasureBoxState );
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
            // usedSize is set from srcBuf even when unpack fails.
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

			ret = srcBuf.readUInt8(ref bPureLevelCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{ 
				return ret;
			}
			// The check runs right after the count is read and before any entry, so a count above
			// 30 never indexes past the array.
			if( 30 < bPureLevelCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(i=0;i<bPureLevelCount;i++)
			{
			    ret = astPureLevelList[i].unpack(ref srcBuf, cutVer);
			    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
			}
			if(VERSION_bIsUnlock <= cutVer)
			{
				ret = srcBuf.readUInt8( ref bIsUnlock );
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
				{
					return ret;
				}
			}
			else 
			{
				// Zeroing fields that are missing from older data keeps them from carrying values
				// left by a previous read into this object.
				bIsUnlock = 0;
			}
			if(VERSION_wTreasureBoxState <= cutVer)
			{
				ret = srcBuf.readUInt16( ref wTreasureBoxState );
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
				{
					return ret;
				}
			}
			else 
			{
				wTreasureBoxState = 0;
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
        
			// load disables endian handling before any read, which unpack does not do.
			srcBuf.disableEndian();
                
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref bPureLevelCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			// Reads all 30 entries whatever bPureLevelCount says, so load expects the fixed
			// full-array layout and does not check the count against 30.
			for(i=0;i<30;i++)
			{
			    ret = astPureLevelList[i].load(ref srcBuf, cutVer);
			    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
			}
			if(VERSION_bIsUnlock <= cutVer)
			{
				ret = srcBuf.readUInt8( ref bIsUnlock );
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
				{ 
					return ret;
				}
			}
			else 
			{
				bIsUnlock = 0;
			}
			if(VERSION_wTreasureBoxState <= cutVer)
			{
				ret = srcBuf.readUInt16( ref wTreasureBoxState );
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
				{ 
					return ret;
				}
			}
			else 
			{
				wTreasureBoxState = 0;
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
			int i;

			// Byte fields print as two-digit hex, e.g. a count of 10 prints as 0x0a;
			// wTreasureBoxState prints in decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPureLevelCount]", "0x{0:x2}", bPureLevelCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			if( 30 < bPureLevelCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(i=0;i<bPureLevelCount;i++)
			{
			    // Null slots are skipped; each printed entry gets an index header, then its
			    // fields, one indent level deeper unless indent is negative.
			    if (null == astPureLevelList[i])
                        continue;
			    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPureLevelList]", i, true);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
			    if(0 > indent)
			    {
                    ret = astPureLevelList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astPureLevelList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
			}
			// The versioned fields are printed regardless of version; after an old-version read
			// they show the 0 set by unpack or load.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsUnlock]", "0x{0:x2}", bIsUnlock);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{ 
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTreasureBoxState]", "{0:d}", wTreasureBoxState);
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
            // No size field is defined for this type, so this error is returned without reading
            // srcBuf.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
