/*
 * Holds one record of three unsigned fields (dwID, wType, dwCount) and converts it to and from
 * binary through the tsf4g_tdr_csharp buffer classes. Each operation has two layers: a byte-array
 * wrapper that checks its arguments, wraps the array in a read or write buffer and reports bytes
 * used, and an inner method that handles the fields one by one. Each inner method first clamps the
 * requested version, then works through the fields in a fixed order and returns the first error.
 * visualize turns the same fields into text, and load differs from unpack only by a disableEndian
 * call.
 */
namespace RESINFO
{    
    public class ForgeItemConfig : tsf4g_csharp_interface
    {                                 
    /// <summary>
    /// 物品ID
    /// </summary>      
    public uint dwID;
                                     
    /// <summary>
    /// 物品类型
    /// </summary>      
    public ushort wType;
                                     
    /// <summary>
    /// 物品数量
    /// </summary>      
    public uint dwCount;
    /// <summary>
    /// Leaves all three fields at zero, the C# default, and construct below sets nothing either.
    /// </summary>
    public ForgeItemConfig()
    {
    }
    /// <summary>
    /// Oldest and newest layout versions accepted; with both at 1, every cutVer ends as 1 in the
    /// methods below.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Always reports TDR_NO_ERROR without touching the fields, so a new object keeps its zeros
    /// until unpack or load fills it.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;   
    }
    /// <summary>
    /// Byte-array entry to packing: a null or empty array, or a size larger than the array (for
    /// example size 12 on a 10-byte array), returns TDR_ERR_INVALID_PARAMETER before anything is
    /// written.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))        
        {            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;            
        }        
        // The write buffer is built over the caller's array and size; the inner pack below does
        // the actual field writes.
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);        
    
        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);       
     
        // buffer and usedSize change only on success; after a failure usedSize keeps whatever
        // value the caller passed in.
        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)        
        {            
            buffer = destBuf.getBeginPtr();            
            usedSize = destBuf.getUsedSize();        
        }        
        return ret;
    }
    /// <summary>
    /// Writes only the three field values, in the order dwID (32-bit), wType (16-bit), dwCount
    /// (32-bit); unpack and load read them in this same order, so a change here must be matched
    /// there.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 means newest, and anything above CURRVERSION is cut back to it: 0 becomes
        // 1, 7 becomes 1, 1 stays 1.
        if((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        // Rejects a version older than the oldest supported layout; with both constants at 1, the
        // clamp above always leaves cutVer at 1.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_VERSION;
        }
        // Each write is checked at once and the first failure is returned, so later fields are not
        // written and the buffer may hold a partial record.
        ret = destBuf.writeUInt32(dwID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                          
     
        ret = destBuf.writeUInt16(wType);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                          
     
        ret = destBuf.writeUInt32(dwCount);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Same argument checks as pack; usedSize is set even when the inner unpack fails, so the
    /// caller can see how far reading got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))        
        {            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;            
        }        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);                
        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);        
       
        usedSize = srcBuf.getUsedSize();        
                
        return ret;
    }
    /// <summary>
    /// Fills the fields in place; if a read fails, fields read before it already hold new values
    /// while the rest keep their old ones.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_VERSION;
        }
        ret = srcBuf.readUInt32(ref dwID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                           
     
        ret = srcBuf.readUInt16(ref wType);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                           
     
        ret = srcBuf.readUInt32(ref dwCount);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Same wrapper as unpack, but it hands the read buffer to load instead.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))        
        {            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;            
        }        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);                
        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);         
       
        usedSize = srcBuf.getUsedSize();        
                
        return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call is the one step that sets load apart from unpack; the version clamp and reads
        // after it match unpack exactly.
        srcBuf.disableEndian();     
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_VERSION;
        }
        ret = srcBuf.readUInt32(ref dwID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                        
     
        ret = srcBuf.readUInt16(ref wType);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                        
     
        ret = srcBuf.readUInt32(ref dwCount);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Prints into a fresh visual buffer and returns its text; buffer is assigned even when
    /// printing fails, so a caller may get partial output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Appends one entry per field, labelled like [dwID] and formatted with {0:d}, and stops at the
    /// first print error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", wType);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", dwCount);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                return ret;
    }
    /// <summary>
    /// Only checks arguments and wraps the array; the result itself comes from the overload below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))        
        {            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;            
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);                
        tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);                
        return ret;
    }
    /// <summary>
    /// Ignores srcBuf and always returns TDR_ERR_SET_METALIB_FOR_VAR_STRU_TYPE_INVALID, leaving
    /// sizeInfo as the caller set it.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
       return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_METALIB_FOR_VAR_STRU_TYPE_INVALID;
    } 
            }
}
