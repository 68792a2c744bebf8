/*
 * Holds one record of three unsigned fields (wID, dwGold, dwEndlessMoney) and moves it between the
 * object and a binary buffer, or into text, through the tsf4g_tdr_csharp buffer classes. Every
 * byte-array method checks its arguments, wraps the array in a buffer, delegates to an inner
 * overload and passes on its error code. The inner pack, unpack and load clamp the requested
 * version to the single supported one, then handle wID, dwGold and dwEndlessMoney in that order,
 * stopping at the first failure. load repeats unpack after calling disableEndian on the read
 * buffer.
 */
namespace RESINFO
{    
    public class ResEndlessDailyReward : tsf4g_csharp_interface
    {                                 
    /// <summary>
    /// 连续天数
    /// </summary>      
    public ushort wID;
                                     
    /// <summary>
    /// 免费获取的金币数量
    /// </summary>      
    public uint dwGold;
                                     
    /// <summary>
    /// 免费获取无限模式的免费点数
    /// </summary>      
    public uint dwEndlessMoney;
    /// <summary>
    /// Fields start at zero, the C# default; construct does not change them.
    /// </summary>
    public ResEndlessDailyReward()
    {
    }
    /// <summary>
    /// Both limits are 1, so the clamping in pack, unpack and load always lands on version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Always returns TDR_NO_ERROR and leaves the fields untouched.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;   
    }
    /// <summary>
    /// Returns TDR_ERR_INVALID_PARAMETER for a null or empty array, or when size exceeds the array
    /// length (size 20 on a 16-byte array fails), before any writing starts.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))        
        {            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;            
        }        
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);        
    
        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);       
     
        // On failure neither buffer nor usedSize is reassigned, so the caller should not trust
        // usedSize unless the result is TDR_NO_ERROR.
        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)        
        {            
            buffer = destBuf.getBeginPtr();            
            usedSize = destBuf.getUsedSize();        
        }        
        return ret;
    }
    /// <summary>
    /// Writes wID as 16 bits, then dwGold and dwEndlessMoney as 32 bits each; this order is the
    /// whole layout, and unpack and load depend on it.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // 0 asks for the newest version, and anything higher than CURRVERSION is lowered to it;
        // for example 0 gives 1 and 3 gives 1.
        if((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        // Guards against versions older than BASEVERSION; after the clamp above cutVer is 1 here,
        // so it passes.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_VERSION;
        }
        // The first write that fails is returned at once, so the fields after it are skipped and
        // the buffer may end mid-record.
        ret = destBuf.writeUInt16(wID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                          
     
        ret = destBuf.writeUInt32(dwGold);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                          
     
        ret = destBuf.writeUInt32(dwEndlessMoney);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Validates exactly like pack, then records usedSize whether or not the inner unpack
    /// succeeded.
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
    /// Reads straight into the object's fields; a failed read leaves earlier fields updated and
    /// later ones as they were.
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
        ret = srcBuf.readUInt16(ref wID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                           
     
        ret = srcBuf.readUInt32(ref dwGold);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                           
     
        ret = srcBuf.readUInt32(ref dwEndlessMoney);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Identical wrapper to unpack's, except that it calls load.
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
        // Only this call separates load from unpack; the version handling and the three reads
        // below are the same as unpack's.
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
        ret = srcBuf.readUInt16(ref wID);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                        
     
        ret = srcBuf.readUInt32(ref dwGold);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                        
     
        ret = srcBuf.readUInt32(ref dwEndlessMoney);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 return ret;
    }
    /// <summary>
    /// Renders into a new visual buffer and copies its text to buffer unconditionally, so text
    /// printed before an error is still returned.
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
    /// Prints one entry per field, labelled like [wID] and formatted with {0:d}, returning as soon
    /// as one print fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGold]", "{0:d}", dwGold);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                 
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndlessMoney]", "{0:d}", dwEndlessMoney);
        if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }                return ret;
    }
    /// <summary>
    /// Checks the array and size, wraps the array and lets the overload below decide the result.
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
    /// Always returns TDR_ERR_SET_METALIB_FOR_VAR_STRU_TYPE_INVALID without reading srcBuf, so
    /// sizeInfo is never set here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
       return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_METALIB_FOR_VAR_STRU_TYPE_INVALID;
    } 
            }
}
