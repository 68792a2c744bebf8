/*
 * Holds one stage record of eight numeric fields and converts it to and from a TDR binary buffer
 * and a labelled text dump. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the overload that takes the buffer object. Those
 * overloads first normalise cutVer, then write or read the fields in one fixed order, stopping at
 * the first error code. pack, unpack and load must keep that same order, because EliteLevPrivilege
 * calls the buffer overloads back to back on one shared buffer for each of its entries.
 */
namespace PkgCS
{
public class EliteLevInfo : tsf4g_csharp_interface
{
   public uint dwStageID;   
   public int iCount;    
   public int iUpdateTime;    
   public uint dwThroughNum;    
   public uint dwDailyThroughNum;    
   public uint dwThroughQuota;    
   public uint dwUseItemCount;    
   public byte bThroughNumMakeUp;   
   public EliteLevInfo() {
      }

      /// <summary>
      /// Does no work and reports success; field defaults come from the language, so every number
      /// starts at zero.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
          tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer) {
          // Rejects a null or empty array, and a size larger than the array; for example, size 40
          // with a 32-byte array fails before any buffer is built.
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
          // The array and usedSize are copied back only on success, so after a failed pack the
          // caller's usedSize keeps its old value.
          if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
              buffer   = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
          }

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
          tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // Version clamp: 0 means "current", and anything newer than CURRVERSION is capped, so
          // cutVer 0 and cutVer 5 both become 1.
          if (0==cutVer || CURRVERSION < cutVer) {
              cutVer = CURRVERSION;
          }

          // Both constants are 1, so after the clamp every cutVer is 1 and this branch can only
          // return if BASEVERSION is raised above CURRVERSION.
          if (BASEVERSION > cutVer) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_FOR_CUT;
          }
      	
         // Fields go out as seven 32-bit values followed by one 8-bit value, in declaration order;
         // unpack and load read them back in this exact sequence.
         ret=destBuf.writeUInt32( dwStageID);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeInt32( iCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeInt32( iUpdateTime);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeUInt32(dwThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeUInt32(dwDailyThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeUInt32(dwThroughQuota);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeUInt32(dwUseItemCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=destBuf.writeUInt8( bThroughNumMakeUp);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
          return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
          // usedSize is set even when unpack fails, so it shows how far reading got before the
          // error.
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
      	
         // A failure partway leaves the earlier fields overwritten and the later ones unchanged,
         // so the record can hold a mix of old and new values.
         ret=srcBuf.readUInt32(ref dwStageID);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readInt32(ref iCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readInt32(ref iUpdateTime);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwDailyThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwThroughQuota);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwUseItemCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt8(ref bThroughNumMakeUp);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
          return ret;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer) {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }

          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

          // As in unpack, usedSize is reported whatever load returns.
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
          // disableEndian is called on the buffer before any read; apart from this call, load
          // reads the same fields in the same order as unpack.
          srcBuf.disableEndian();
          tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
         if (0==cutVer || CURRVERSION < cutVer) {
             cutVer = CURRVERSION;
         }

         if (BASEVERSION > cutVer) {
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_FOR_CUT;
         }
      	
         ret=srcBuf.readUInt32(ref dwStageID);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readInt32(ref iCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readInt32(ref iUpdateTime);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwDailyThroughNum);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwThroughQuota);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt32(ref dwUseItemCount);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
         ret=srcBuf.readUInt8(ref bThroughNumMakeUp);
         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		    return ret;
    	   }
      	
          return ret;
      }

      /// <summary>
      /// Builds a fresh TdrVisualBuf, fills it, and returns its text through buffer even when a
      /// print step failed, so partial output is kept.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
          tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

          tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();

          return iRet;
      }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
        tsf4g_tdr_csharp.TdrError.ErrorType ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // Each field is printed with its bracketed name at the given indent and separator;
        // integers use decimal format.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStageID]", "{0:d}", dwStageID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdateTime]", "{0:d}", iUpdateTime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwThroughNum]", "{0:d}", dwThroughNum);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDailyThroughNum]", "{0:d}", dwDailyThroughNum);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwThroughQuota]", "{0:d}", dwThroughQuota);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUseItemCount]", "{0:d}", dwUseItemCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        // The single byte field is printed in two-digit hex, so a value of 10 appears as 0x0a.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bThroughNumMakeUp]", "0x{0:x2}", bThroughNumMakeUp);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
    		return ret;
    	}
        
        return ret;
      }
      
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
         // Unlike the other wrappers, this check does not test for null before reading the array
         // length.
         if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
	       }
        
          tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
         return iRet;
      }
      
      /// <summary>
      /// Leaves sizeInfo unchanged and always returns TDR_ERR_SEL_UNION_FOR_NO_SELECTOR, so the
      /// wrapper above returns that code whenever its length check passes.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SEL_UNION_FOR_NO_SELECTOR;
      }


      /// <summary>
      /// Range of versions this record accepts for cutVer; both the pack and read paths test
      /// against the pair.
      /// </summary>
      public static readonly uint BASEVERSION = 1U;
      public static readonly uint CURRVERSION = 1U;
};
}
