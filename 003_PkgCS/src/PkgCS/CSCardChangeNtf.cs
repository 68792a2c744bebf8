/*
 * Carries a count, bUpdatenum, and a fixed array of 16 CSCardUpd entries, and moves them through
 * TDR buffers. The constructor fills all 16 slots so the buffer overloads can work on entries in
 * place. pack and unpack treat bUpdatenum as the number of entries on the wire: they handle the
 * count byte first, then that many entries, and reject counts above 16. load instead reads the
 * count and then all 16 entries. Each entry receives the clamped cutVer.
 */
using PkgCS;
namespace PkgCS{
	using System;
	
	using TdrReadBuf = tsf4g_tdr_csharp.TdrReadBuf;
	using TdrWriteBuf = tsf4g_tdr_csharp.TdrWriteBuf;
	using TdrVisualBuf = tsf4g_tdr_csharp.TdrVisualBuf;
	using TdrError = tsf4g_tdr_csharp.TdrError;
	using TdrBufUtil = tsf4g_tdr_csharp.TdrBufUtil;
	public class CSCardChangeNtf : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Layout versions run from 1 to 44. A cutVer of 0 or above 44 becomes 44 (for example, 60
		/// becomes 44), while 10 is passed to each entry unchanged.
		/// </summary>
		public static readonly uint CURRVERSION = 44;
		
		public byte	bUpdatenum;
		public CSCardUpd[] astReducelist;
		
		public CSCardChangeNtf(){
			// Every slot is created up front. unpack and load fill existing objects, and slots
			// past bUpdatenum keep whatever they held.
			astReducelist = new CSCardUpd[16];
			for (int i=0; i<16; ++i)
			{
				astReducelist[i] = new CSCardUpd();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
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
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			// The do/while(false) block lets each failed step break straight to the single return.
			do
			{
				iRet = destBuf.writeUInt8(bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
	
				// The count byte is already written when this check fails, so a bUpdatenum of 17
				// leaves one byte in destBuf and returns TDR_ERR_ARRAY_OVERFLOW.
				if (16 < bUpdatenum)
				{
				    iRet = TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
				    break;
				}
				// Stops at the first entry that fails; the check below then carries that error out
				// of the block.
				for (int i=0; i<bUpdatenum; ++i)
				{
					iRet = astReducelist[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
					    break;
					}
	
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
			        break;
			        }
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
	
				// The count is checked after reading, so a wire count of 20 is stored in
				// bUpdatenum before the error is returned, and no entries are read.
				if (16 < bUpdatenum)
				{
				    iRet = TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
				    break;
				}
				for (int i=0; i<bUpdatenum; ++i)
				{
					iRet = astReducelist[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
					    break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
			        break;
			        }
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bUpdatenum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				
				// The loop bound is fixed at 16 rather than bUpdatenum, so a count of 3 still
				// consumes 16 entries from srcBuf, and the count is not range-checked on this
				// path.
				for (int i=0; i<16; ++i)
				{
					iRet = astReducelist[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				
			}while(false);
			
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bUpdatenum]", "0x{0:x2}", (int)bUpdatenum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Returns before printing any entry when the count exceeds 16, after the count itself
			// has been printed.
			if (16 < bUpdatenum)
			{
			    return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
			}
			for (int i=0; i<bUpdatenum; ++i)
			{
				// Null slots are skipped without printing their index header.
				if(null == astReducelist[i])
				{
				    continue;
				}
				
				// Prints an index header for slot i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[astReducelist]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged; otherwise nested entries are
				// indented one level deeper, so 2 becomes 3.
				if (0 > indent)
				{
				iRet = astReducelist[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
				iRet = astReducelist[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_SET_ERROR_TYPE and leaves sizeInfo as passed.
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
}
