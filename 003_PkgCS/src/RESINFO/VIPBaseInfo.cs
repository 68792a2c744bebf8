/*
 * Holds three scalar fields and a fixed block of 30 PrivilegeEntry items, and serializes them
 * through TDR buffers in the order nVIPLev, iDiamond, nPrivilegeNum, then entries 0 to 29. pack,
 * unpack and load each handle the scalars and then all 30 entries, delegating each entry to
 * PrivilegeEntry's method on the same buffer. nPrivilegeNum is carried only as a value and never
 * bounds a loop. visualize prints the scalars, then every non-null entry one indent level deeper.
 */
using sys = System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class VIPBaseInfo: tsf4g_csharp_interface
	{
	    
		public short nVIPLev;
		public int iDiamond;
		/// <summary>
		/// Stored, serialized and printed as a plain value. No method here uses it to limit how
		/// many of astPrivileges are packed, read or printed.
		/// </summary>
		public short nPrivilegeNum;
		public PrivilegeEntry [] astPrivileges;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public VIPBaseInfo()
		{
			// The constructor fills all 30 slots, so the fixed 30-step loops in pack, unpack and
			// load can call into each entry directly.
			astPrivileges = new PrivilegeEntry [30];
			for (int i = 0; i < 30; i++)
			{
				astPrivileges[i] = new PrivilegeEntry();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        // buffer and usedSize change only when all fields and all 30 entries packed
		        // without error.
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// unpack and load read in exactly this write order, so a change here must be mirrored
			// in both.
			iRet = destBuf.writeInt16(this.nVIPLev);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = destBuf.writeInt16(this.nPrivilegeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			// All 30 entries are written whatever nPrivilegeNum holds. For example, nPrivilegeNum
			// 4 still writes 30 entries, with unused slots carrying their current field values.
			for (int i = 0; i < 30; i++)
			{
				iRet = astPrivileges[i].pack(ref destBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}
			
			return iRet;
			
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet =unpack(ref srcBuf, cutVer);
		    
			// usedSize is set even when unpack fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt16(ref this.nVIPLev);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt16(ref this.nPrivilegeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			// Every slot is overwritten from the stream, so the source must hold all 30 entries.
			// If reading fails partway, slots before the failing one are already updated.
			for (int i = 0; i < 30; i++)
			{
				iRet = astPrivileges[i].unpack(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer  || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The endian setting is changed before the scalar fields are read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt16(ref this.nVIPLev);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt16(ref this.nPrivilegeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			for (int i = 0; i < 30; i++)
			{
				// Each PrivilegeEntry.load calls disableEndian on the same srcBuf again before its
				// own two reads.
				iRet = astPrivileges[i].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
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
	        
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nVIPLev]", "{0:d}", this.nVIPLev);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }
	        
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamond]", "{0:d}", this.iDiamond);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }
	        
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPrivilegeNum]", "{0:d}", this.nPrivilegeNum);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }
	        
			// Prints all 30 slots rather than only the first nPrivilegeNum, matching what pack and
			// unpack process.
			for (int i = 0; i < 30; i++)
			{
				// A slot that outside code has set to null is skipped with no label line.
				if (null == astPrivileges[i])
				{
					continue;
				}
				
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPrivileges]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed on unchanged. Otherwise entries print one level
				// deeper, so indent 0 gives the entries indent 1.
				if(0 > indent)
				{
				    iRet = astPrivileges[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
				    iRet = astPrivileges[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				    return iRet;
				}    
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet =getSizeInfo(srcBuf, ref sizeInfo);
		    
		    
		    return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{	
			// Always returns this error without reading srcBuf or writing sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	};
}
