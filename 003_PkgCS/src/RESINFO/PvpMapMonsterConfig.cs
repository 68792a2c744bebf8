/*
 * Reads and writes a monster configuration record made of an ID, a used-slot count and up to five
 * MonsterAttr entries. The byte-array overloads of pack, unpack and load wrap the caller's array
 * in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads. Those overloads normalise
 * cutVer, handle iID and iMonsternum, and then pass the same buffer to each MonsterAttr in index
 * order, so every entry continues where the previous one stopped. pack and unpack handle only the
 * first iMonsternum entries. load switches off endian conversion and reads all five. visualize
 * renders the fields as text, and getSizeInfo reports that no size-info field is defined.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
   public class PvpMapMonsterConfig:tsf4g_csharp_interface 
	{
		/// <summary>
		/// Packed first as a 4-byte signed integer.
		/// </summary>
		public int iID;
		/// <summary>
		/// Number of slots in use. pack, unpack and visualize require it to be 0 to 5; load reads
		/// it but does not check it. A value of 3 means slots 0, 1 and 2 are written or read.
		/// </summary>
		public int iMonsternum;
		/// <summary>
		/// Always length 5 after construction; only the count field decides how many entries are
		/// serialised.
		/// </summary>
		public MonsterAttr[] astMonsterAtb;

		/// <summary>
		/// All five slots are pre-allocated so load, which fills every slot, and unpack never meet
		/// a null entry.
		/// </summary>
		public  PvpMapMonsterConfig()
		{
			astMonsterAtb = new MonsterAttr[5];
			for (int i = 0; i < 5; i++)
			{
				astMonsterAtb[i] = new MonsterAttr();
			}
		}
		
		/// <summary>
		/// Sets nothing; the fields keep whatever values they already hold.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
			return ret;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
	        // A size of 0 or below is not rejected here; only a null or empty array, or a size
	        // larger than the array, is.
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
	
	        // Reached only on success, so after a failed pack the caller's buffer and usedSize are
	        // left as they were.
	        buffer = destBuf.getBeginPtr();
	        usedSize = destBuf.getUsedSize();

	        return iRet;
	    }
	
	    public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION. With both constants at
			// 1, any request ends up as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }
	
	        // After the clamp cutVer is at least 1, so this branch cannot be taken while
	        // BASEVERSION is 1.
	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	  
	        // The header is 8 bytes: iID, then iMonsternum. With iMonsternum at 2, two entries
	        // follow those 8 bytes.
	        ret = destBuf.writeInt32(this.iID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	  
	        ret = destBuf.writeInt32(this.iMonsternum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        // The count is range-checked only after it has been written, so on failure destBuf
	        // already holds iID and iMonsternum and the caller should discard it.
	        if (0 > this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (5 < this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // Only the first iMonsternum slots go on the wire; the remaining entries of the
	        // five-slot array are neither written nor read by pack and unpack.
	        for (int i = 0; i < this.iMonsternum; i++)
	        {
	            // Each entry gets the normalised cutVer and the shared destBuf.
	            ret = this.astMonsterAtb[i].pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }

	        return ret;
	    }

	    public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {

	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
	
			 // Set even when unpack fails, so after an error it shows how far reading got.
			 usedSize = srcBuf.getUsedSize();

	        return iRet;
	    }
	
	    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Uses the same clamp as pack, so reader and writer agree on the version.
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        ret = srcBuf.readInt32( ref this.iID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        // The count is stored in the field before it is range-checked, so a rejected value
	        // such as 7 stays in iMonsternum after the error.
	        ret = srcBuf.readInt32( ref this.iMonsternum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        // These checks run before the array is indexed, so a count of -1 or 6 from the buffer
	        // cannot reach outside the five slots.
	        if (0 > this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (5 < this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // Each entry consumes its own length-prefixed strings from the shared buffer, so
	        // entries must be unpacked in the same order they were packed.
	        for (int i = 0; i < this.iMonsternum; i++)
	        {
	            ret = this.astMonsterAtb[i].unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }

	        return ret;
	    }

	    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {

	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load( ref srcBuf, cutVer);

	        // Like unpack, usedSize is updated whether or not load succeeded.
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
	    }
	
	    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
			// Conversion is switched off before the first read, so the header and all five nested
			// loads run with it disabled.
			srcBuf.disableEndian();
	
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	  
	        ret = srcBuf.readInt32( ref this.iID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	  
	        // An unchecked count read here, for example 9, is kept. A later pack or visualize of
	        // this object then returns TDR_ERR_REFER_SURPASS_COUNT.
	        ret = srcBuf.readInt32( ref this.iMonsternum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        // load always reads all five slots whatever iMonsternum says, because the fixed layout
	        // stores every slot; iMonsternum is read but not range-checked here.
	        for (int i = 0; i < 5; i++)
	        {
	            ret = this.astMonsterAtb[i].load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }

	        return ret;
	    }
		
	    public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	        TdrVisualBuf vsBuf = new TdrVisualBuf();
	        ret = visualize(ref vsBuf, indent, separator);
	        // The text is copied out even on error, so it may hold only the fields printed before
	        // the failure.
	        buffer = vsBuf.getVisualBuf();
	        return ret;
	    }
	
	    public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	        // Both integers are printed in decimal.
	        ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator,"[iID]", "{0:d}", iID);
	        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
	        {
	            return ret;
	        }
	        ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator,"[iMonsternum]", "{0:d}", iMonsternum);
	        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
	        {
	            return ret;
	        }

	        // The count is printed before it is validated, so an out-of-range count still appears
	        // in the dump before the error is returned.
	        if (0 > this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (5 < this.iMonsternum)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0; i < this.iMonsternum; i++)
	        {
	            // Null slots are skipped, since the array is public and entries may have been
	            // replaced.
	            if (null == this.astMonsterAtb[i])
	            {
	                continue;
	            }

	            // Writes the slot header for index i before the entry's own fields are printed
	            // beneath it.
	            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonsterAtb]", i, true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }

	            // A negative indent is passed through unchanged to nested entries; otherwise each
	            // level is indented one step deeper.
	            if (0 > indent)
	            {
	                ret = this.astMonsterAtb[i].visualize(ref destBuf, indent, separator);
	            }
	            else
	            {
	                ret = this.astMonsterAtb[i].visualize(ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
		    return ret;
	    }
	
	    public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
	        // There is no null check here, so a null buffer throws from GetLength instead of
	        // returning an error code.
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        // Once the buffer passes the check, the result is always
	        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        return iRet;
	    }
	
	    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
	        // No size-info field is defined for this type, so this overload never produces a size.
	        return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

		/// <summary>
		/// Both versions are 1, so there is only one layout and the clamp in pack, unpack and load
		/// always settles on it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
