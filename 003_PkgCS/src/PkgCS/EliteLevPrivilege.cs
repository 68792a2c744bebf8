/*
 * Holds a count and a fixed table of 300 EliteLevInfo records, and serialises them as the count
 * followed by the records. pack, unpack and visualize check that the count lies between 0 and 300
 * and then process only that many leading entries. load reads the count but then loads all 300
 * entries whatever its value. Every entry is handled by calling the matching EliteLevInfo method
 * on the same shared buffer with the same cutVer, so records sit one after another with no
 * separators.
 */
namespace PkgCS
{
public class EliteLevPrivilege : tsf4g_csharp_interface
{
   /// <summary>
   /// Number of leading entries of astEliteLevInfo that pack, unpack and visualize treat as in use;
   /// valid values run from 0 to 300.
   /// </summary>
   public int iUsedEliteLevNum;    
   public EliteLevInfo  []astEliteLevInfo;   
   public EliteLevPrivilege() {
        // All 300 slots get an object up front, so the per-entry calls below never meet a null
        // entry unless the array is replaced.
        astEliteLevInfo = new EliteLevInfo[ 300];
        for (int i=0; i<300; ++i) { 
            astEliteLevInfo[i] = new EliteLevInfo();
        }
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
          tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer) {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
          if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
              buffer   = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
          }

          return iRet;
      }

      /// <summary>
      /// Writes the count and then that many records; with a count of 3, the count is followed by
      /// entries 0, 1 and 2.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
          tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          if (0==cutVer || CURRVERSION < cutVer) {
              cutVer = CURRVERSION;
          }

          if (BASEVERSION > cutVer) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_FOR_CUT;
          }
      	
         // The count is written before it is range-checked, so a count of -1 or 301 is already in
         // the buffer when the error comes back.
         ret=destBuf.writeInt32( iUsedEliteLevNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
        // Negative counts give TDR_ERR_SIZEINFO_ERROR, and counts above 300 give
        // TDR_ERR_OUT_LOW_LIMIT_OF_ARRAY.
        if (0 > iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        
        if (300 < iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_LOW_LIMIT_OF_ARRAY;
        }
    
         for (int i=0; i< iUsedEliteLevNum; ++i) {
          ret=astEliteLevInfo[i].pack(ref destBuf,  cutVer);
    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { 
    	        return ret;
            }
          }
      	
          return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
          tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          if (0==cutVer || CURRVERSION < cutVer) {
              cutVer = CURRVERSION;
          }

          if (BASEVERSION > cutVer) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_FOR_CUT;
          }
      	
         // The count read from input is stored straight into the field, so if the range check then
         // fails, iUsedEliteLevNum keeps the bad value.
         ret=srcBuf.readInt32(ref iUsedEliteLevNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
        if (0 > iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        
        if (300 < iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_LOW_LIMIT_OF_ARRAY;
        }
    
         // Only the first count entries are refilled; entries past the count keep whatever they
         // held before this call.
         for (int i=0; i< iUsedEliteLevNum; ++i) {
          ret=astEliteLevInfo[i].unpack(ref srcBuf,  cutVer);
    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { 
    	        return ret;
            }
          }
      	
          return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer) {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
          // disableEndian is called once here and again in each entry's load, all on the same
          // buffer.
          srcBuf.disableEndian();
          tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
         if (0==cutVer || CURRVERSION < cutVer) {
             cutVer = CURRVERSION;
         }

         if (BASEVERSION > cutVer) {
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_FOR_CUT;
         }
      	
         // The count is read but never range-checked on this path.
         ret=srcBuf.readInt32(ref iUsedEliteLevNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
    
         // All 300 records are loaded regardless of the count, so load input must contain the full
         // table; if it is shorter, the first short read ends the loop with an error.
         for (int i=0; i< 300; ++i) {
          ret=astEliteLevInfo[i].load(ref srcBuf,  cutVer);
    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    	        return ret;
            }
          }
      	
          return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
          tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
        tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // The count is printed first, so even an out-of-range count shows up in the output before
        // the error return.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUsedEliteLevNum]", "{0:d}", iUsedEliteLevNum);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        if (0 > iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        
        if (300 < iUsedEliteLevNum) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_LOW_LIMIT_OF_ARRAY;
        }
    
         for (int i=0; i< iUsedEliteLevNum; ++i) {
             // A null slot is skipped silently, so its index does not appear in the output.
             if( null == astEliteLevInfo[i] ) {
               continue;
             }
            // Prints an indexed header line for the entry, which is followed by that entry's own
            // fields.
            ret=tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEliteLevInfo]", i, true);
    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    	        return ret;
            }
    	    
    	    // A negative indent is passed through unchanged; otherwise nested fields go one level
    	    // deeper, so indent 0 prints entry fields at indent 1.
    	    if (0 > indent) {
                ret = astEliteLevInfo[i].visualize(ref destBuf, indent, separator);
               }
            else {
                ret = astEliteLevInfo[i].visualize(ref destBuf, indent+1, separator);
                }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    	        return ret;
    	    }
          }
      	
        
        return ret;
      }
      
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
         // Only emptiness and size are checked here; there is no test for a null array.
         if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }
        
          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
         return iRet;
      }
      
      /// <summary>
      /// Leaves sizeInfo untouched and always returns TDR_ERR_SEL_UNION_FOR_NO_SELECTOR.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SEL_UNION_FOR_NO_SELECTOR;
      }


      /// <summary>
      /// Both are 1, so as in EliteLevInfo every cutVer clamps to 1 and the version error cannot
      /// occur.
      /// </summary>
      public static readonly uint BASEVERSION = 1U;
      public static readonly uint CURRVERSION = 1U;
};
}
