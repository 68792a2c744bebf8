/*
 * Serializes a list of up to 256 OpElem entries preceded by the count iCount, handing each element
 * to its own pack, unpack, load or visualize with the same buffer and cutVer. pack and unpack
 * handle only the first iCount elements after checking that the count is 0 to 256. load calls
 * disableEndian on the source buffer and reads all 256 elements regardless of iCount. The
 * byte-array overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads.
 */
using System;

namespace PkgCS
{
    public class OpDesc : tsf4g_csharp_interface
    {
      /// <summary>
      /// Number of leading astOpElem entries that pack, unpack and visualize process; the accepted
      /// range is 0 to 256.
      /// </summary>
      public  int iCount;
      public  OpElem[]   astOpElem;	            
   
        /// <summary>
        /// Fills all 256 slots with new OpElem objects so pack, unpack and load can call into any
        /// slot without a null check.
        /// </summary>
        public OpDesc()
	{
	    astOpElem   = new OpElem[256];
	    for(int i = 0; i < 256; i++)
	    {
		    astOpElem[i] = new OpElem();
	    }
	}

public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	     
		
		return iRet;
	}
        /// <summary>
        /// buffer and usedSize are updated only on success; a failed pack leaves usedSize as the
        /// caller set it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
	}
        /// <summary>
        /// Writes iCount, then each of the first iCount elements in order. The count is
        /// range-checked only after it has been written, and the first element error stops the loop
        /// and is returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	     
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
	
                iRet = destBuf.writeInt32(iCount);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			return iRet;
		    
		if(0>iCount)
		   	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
	       	if(256<iCount)
	           	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
     	// The clamped cutVer is passed on, so every element packs at the same version as this
     	// list.
     	for(int i0 = 0; i0 < iCount; i0++)
     	{
     		iRet = astOpElem[i0].pack(ref destBuf, cutVer);
     		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
     			return iRet;
     	}	
 
		return iRet;
	}
        /// <summary>
        /// usedSize is set even on failure, showing how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
	}
        /// <summary>
        /// Reads iCount into the field and validates it before indexing, which keeps the loop
        /// within the 256 allocated slots. Elements at or past iCount keep their previous contents,
        /// and a failure midway leaves earlier elements already overwritten.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	    
	
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;

                iRet = srcBuf.readInt32(ref iCount);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			return iRet;

		    if(0>iCount)
		   	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
	       	if(256<iCount)
	           	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
     	for(int i0 = 0; i0 < iCount; i0++)
     	{
     		iRet = astOpElem[i0].unpack(ref srcBuf, cutVer);
     		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
     			return iRet;
     	}	
     		
		return iRet;
	}

       public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
           if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
	}
       /// <summary>
       /// Fixed layout: after disableEndian and iCount, all 256 elements are loaded in order
       /// whatever iCount says, and iCount itself is not range-checked here.
       /// </summary>
       public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
             srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	    	if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
               if (BASEVERSION > cutVer)
                   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
		
                iRet = srcBuf.readInt32(ref iCount);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
		    return iRet;
	     	for(int i0 = 0; i0 < 256; i0++)
	     	{
	     		iRet = astOpElem[i0].load(ref srcBuf, cutVer);
	     		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
	     			return iRet;
	     	}	
     	return iRet;
	}

   


       public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
           tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Prints iCount, then for each of the first iCount elements an indexed [astOpElem] line
       /// followed by the element's own output one indent level deeper. A negative indent is passed
       /// through unchanged rather than increased.
       /// </summary>
       public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
       {
           tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iCount]", "{0:d}", iCount);
	    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
		    return iRet;
	    	if(0>iCount)
		   	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
	       	if(256<iCount)
	           	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
	     	for(int i0 = 0; i0 < iCount; i0++)
	     	{
	     		// Null slots are skipped without output; the constructor fills every slot, so a
	     		// null only appears if a caller has replaced an entry.
	     		if(null == astOpElem[i0])
		    		 continue;
	     		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astOpElem]", i0, true);
	     		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
	     			return iRet;
	     		if(0>indent)
	     			iRet = astOpElem[i0].visualize(ref destBuf,indent, separator);
	     		else
	     			iRet = astOpElem[i0].visualize(ref destBuf,indent+1, separator);
	     		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
	     			return iRet;
	     	}	
	     	return iRet;

       }


    /// <summary>
    /// Checks the array length against size, then returns the buffer overload's result unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
                if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
                tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
                return iRet;
        }

    /// <summary>
    /// Returns TDR_ERR_VERSION_PRECESS_ERROR without reading srcBuf or setting sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_PRECESS_ERROR;
        }
	

        /// <summary>
        /// With both at 1, every accepted cutVer is clamped to 1 before the elements see it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
