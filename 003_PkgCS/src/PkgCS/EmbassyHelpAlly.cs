/*
 * Encodes and decodes a record made of a nested CSLandBlock, a player id kept in a 64-byte
 * zero-terminated array, a one-byte help type and a 32-bit dwTime value, in that order. pack and
 * unpack carry the id as a 4-byte byte count followed by the text and its closing zero. load reads
 * the id as a plain 64-byte block with no count, so its input layout is not the one pack writes.
 * The byte-array overloads validate and wrap the caller's array, then delegate to the buffer
 * overloads that do the field-by-field work. visualize writes a labelled text dump of every field.
 */
using System.IO;    //引入文件接口
using System.Reflection;  // 反射
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class EmbassyHelpAlly:tsf4g_csharp_interface 
    {
        /// <summary>
        /// With both constants at 1, pack, unpack and load turn any cutVer of 0 or above 1 into 1
        /// and forward it to stBuildinfo.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CSLandBlock   stBuildinfo;
        /// <summary>
        /// Holds the id as zero-terminated text in 64 bytes. Only the part up to and including the
        /// first zero is sent by pack.
        /// </summary>
        public byte[]    szPlayerId;
        public byte  bHelpType;
        public uint  dwTime;
        
        
        

    	/// <summary>
    	/// Creates the nested block and the 64-byte id array. bHelpType and dwTime start at 0.
    	/// </summary>
    	public EmbassyHelpAlly()
    	{
    	 
    	    stBuildinfo = new CSLandBlock();
    	    szPlayerId = new byte[64];
    	}
    	
    	public TdrError.ErrorType construct()
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    	    return iRet;
    	}
    	
    	
    	/// <summary>
    	/// After the array checks, buffer is replaced by the write buffer's start and usedSize is
    	/// set, but only if packing returned no error.
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    		
    	    TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
    	    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    	    {
    		    buffer = hostWriteBuf.getBeginPtr();
    		    usedSize = hostWriteBuf.getUsedSize();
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
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stBuildinfo.pack(ref destBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	// The position of a 4-byte count slot is remembered, then the slot is reserved so the text
    	// can follow it. For an id of "ab", cstrlen gives 2, the bytes a, b and 0 follow the slot,
    	// and the count stored back is 3.
    	int iEntryPackLenPos5 = destBuf.getUsedSize();
    	iRet = destBuf.reserve(4);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	
    	int iEntryPackPos5 = destBuf.getUsedSize();
    	int iNowNum5 = TdrTypeUtil.cstrlen(szPlayerId);
    	
    	// Requires a length of at most 63, so the text and the added zero fit in the 64 bytes that
    	// unpack accepts. A length of 64 returns TDR_ERR_INDEX_OUT_OF_BUF before anything is
    	// written.
    	if (!(iNowNum5 < 64))
    	{
    		return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BUF;
    	}
    	iRet = destBuf.writeCString(szPlayerId, iNowNum5);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	iRet = destBuf.writeUInt8(0); 
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	// The count covers only the text and its zero, measured from just after the slot, and it
    	// is written at the slot's saved position.
    	int iEntryPackLen5 = destBuf.getUsedSize()- iEntryPackPos5;
    	iRet = destBuf.writeUInt32((uint)iEntryPackLen5, iEntryPackLenPos5);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	    
    	
    	    // bHelpType and dwTime are appended directly after the id's zero byte, in the order
    	    // unpack reads them.
    	    iRet = destBuf.writeUInt8(this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = destBuf.writeUInt32(this.dwTime);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	
    	    
    	    return iRet;
    	}

    	
    	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    	
    	    TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
    	    usedSize = hostReadBuf.getUsedSize();
    	        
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
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stBuildinfo.unpack(ref srcBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	   
    	
    	// The count read here includes the id's terminator, so a value of 1 means an empty id and
    	// 64 means a full one.
    	uint dwEntryPackLen3 = 0;
    	iRet = srcBuf.readUInt32(ref dwEntryPackLen3);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    	    return iRet;
    	}
    	
    	// The count is checked against the input remaining, the array size and a minimum of 1, in
    	// that order, before readCString copies anything into szPlayerId.
    	if (dwEntryPackLen3 > srcBuf.getLeftSize())
    	{
    	    return TdrError.ErrorType.TDR_ERR_LEFT_BUF_TOO_SMALL_FOR_READ;
    	}
    	if (dwEntryPackLen3 > this.szPlayerId.GetLength(0))
    	{
    	    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BUF;
    	}
    	if (1 > dwEntryPackLen3)
    	{
    	    return TdrError.ErrorType.TDR_ERR_READ_STRING_TOO_LONG;
    	}
    	
    	iRet = srcBuf.readCString(ref this.szPlayerId, (int)dwEntryPackLen3);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    	    return iRet;
    	}
    	
    	// The byte at index count minus 1 must be zero. A count of 3 holding a, b, 0 passes this
    	// check.
    	if (!(0 == szPlayerId[(int)(dwEntryPackLen3-1)]))
    	{
    	    return TdrError.ErrorType.TDR_ERR_INSIDE_BUF_SIZE_UNMATCH;
    	}
    	
    	// Rejects an early zero. For example, a count of 3 with a, 0, 0 gives cstrlen 1 plus 1 =
    	// 2, which does not equal 3, so the record fails with TDR_ERR_INSIDE_BUF_SIZE_UNMATCH.
    	int iStrLen = TdrTypeUtil.cstrlen(this.szPlayerId)+1;
    	if (!(dwEntryPackLen3 == iStrLen))
    	{
    	    return TdrError.ErrorType.TDR_ERR_INSIDE_BUF_SIZE_UNMATCH;
    	}
    	    
    	
    	    iRet = srcBuf.readUInt8(ref this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = srcBuf.readUInt32(ref this.dwTime);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	
    	    
    	    return iRet;
    	}
    	
    	
    	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
    	}

    	
    	/// <summary>
    	/// srcBuf has disableEndian applied first, so the nested block and all later fields are
    	/// read under that setting.
    	/// </summary>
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
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stBuildinfo.load(ref srcBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	   
    	
    	    
    	// Reads exactly 64 bytes for the id, without a count or terminator checks. The input must
    	// therefore hold the full fixed-width field before bHelpType.
    	int iEntryPackLen70;
    	iEntryPackLen70 = 64;
    	
    	iRet = srcBuf.readCString(ref this.szPlayerId, iEntryPackLen70);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    	    return iRet;
    	}
    	
    	
    	
    	    iRet = srcBuf.readUInt8(ref this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = srcBuf.readUInt32(ref this.dwTime);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	
    	    
    	    return iRet;
    	}


    	
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    	{
    	    TdrVisualBuf stDestVisualBuff = new TdrVisualBuf();
    	    TdrError.ErrorType iRet = this.visualize(ref stDestVisualBuff, indent, separator);
    	    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    	    {
    	        buffer = stDestVisualBuff.getVisualBuf();
    	    }
    	    
    	    return iRet;
    	}
    	
    	/// <summary>
    	/// Prints a "[stBuildinfo]" header, then the nested fields at indent plus 1. If indent is
    	/// negative, that value is handed down as it is.
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    	    
    	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuildinfo]", true);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
            if (0 > indent)
            {
                iRet = this.stBuildinfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stBuildinfo.visualize(ref destBuf, indent + 1, separator);
            }
    	    
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	
    	    // The remaining fields print at the caller's indent: the id as text, bHelpType in
    	    // two-digit hex such as 0x05, and dwTime in decimal.
    	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerId]", szPlayerId);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	    
    	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHelpType]", "0x{0:x2}",
                this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	    
    	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}",
                this.dwTime);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	
    	    return iRet;
    	}
    	
    	
    	
    	/// <summary>
    	/// Checks the array's length against size, then delegates to the TdrReadBuf overload and
    	/// returns its result.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    	{
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    		
    	
    	    TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
    	        
    	    return iRet;
    	}

    	/// <summary>
    	/// Always reports TDR_ERR_CFG_NOT_ON_HOST_VERSION, leaving sizeInfo untouched and srcBuf
    	/// unread.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
    	    return TdrError.ErrorType.TDR_ERR_CFG_NOT_ON_HOST_VERSION;
    	}
    	
    }
}
