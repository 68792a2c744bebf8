/*
 * Encodes and decodes a record made of a nested CSLandBlock, a player id held in a 64-byte
 * zero-terminated buffer, a one-byte help type and a 32-bit skill id, written and read in that
 * order. pack and unpack use a length-prefixed form for the id: a 4-byte byte count followed by
 * the text and its terminating zero, so only the used part of the 64 bytes is written. load
 * instead reads the id as a fixed 64-byte block with no prefix, so its expected layout differs
 * from what pack produces. The byte-array overloads wrap the caller's array and delegate to the
 * buffer overloads, and visualize prints each field under a bracketed label.
 */
using System.IO;    //引入文件接口
using System.Reflection;  // 反射
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class EmbassyHelp:tsf4g_csharp_interface 
    {
        /// <summary>
        /// Both constants are 1, so any cutVer given to pack, unpack or load is clamped to 1. For
        /// example, 0 or 7 becomes 1, and that value is also passed to stBuildinfo.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CSLandBlock   stBuildinfo;
        /// <summary>
        /// Fixed 64-byte storage for the player id as zero-terminated text. pack requires a zero
        /// within it, and unpack overwrites its leading bytes from the wire.
        /// </summary>
        public byte[]    szPlayerId;
        public byte  bHelpType;
        public uint  dwSkillID;
        
        
        

    	/// <summary>
    	/// Allocates the nested block and the 64-byte id array. bHelpType and dwSkillID start at 0.
    	/// </summary>
    	public EmbassyHelp()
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
    	/// Null, empty or too-small arrays fail early. buffer and usedSize change only when packing
    	/// succeeds.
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
    	    
    	// A 4-byte slot is reserved for the id's byte count before that count is known, and it is
    	// filled in below once the text and terminator are written. For an id of "abc" followed by
    	// zeros, cstrlen gives 3, the bytes a, b, c and 0 are written, and 4 goes into the slot,
    	// so the id takes 8 bytes in the output.
    	int iEntryPackLenPos5 = destBuf.getUsedSize();
    	iRet = destBuf.reserve(4);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	
    	int iEntryPackPos5 = destBuf.getUsedSize();
    	int iNowNum5 = TdrTypeUtil.cstrlen(szPlayerId);
    	
    	// The measured length must leave room for the terminator inside the 64-byte field. A
    	// length of 63 is the largest accepted, giving a count of 64, while 64 fails with
    	// TDR_ERR_INDEX_OUT_OF_BUF.
    	if (!(iNowNum5 < 64))
    	{
    		return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BUF;
    	}
    	iRet = destBuf.writeCString(szPlayerId, iNowNum5);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	// The terminator is written explicitly after the text, and it is part of the recorded
    	// count, which unpack relies on when it checks the last byte.
    	iRet = destBuf.writeUInt8(0); 
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	int iEntryPackLen5 = destBuf.getUsedSize()- iEntryPackPos5;
    	// The count is written at the slot position saved before reserve. Because it is measured
    	// from iEntryPackPos5, the 4 slot bytes themselves are excluded from it.
    	iRet = destBuf.writeUInt32((uint)iEntryPackLen5, iEntryPackLenPos5);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    		return iRet;
    	}
    	    
    	
    	    iRet = destBuf.writeUInt8(this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = destBuf.writeUInt32(this.dwSkillID);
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
    	   
    	
    	// Reads the id's byte count as written by pack. Because the count includes the terminator,
    	// an acceptable value lies between 1 and 64.
    	uint dwEntryPackLen3 = 0;
    	iRet = srcBuf.readUInt32(ref dwEntryPackLen3);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    	    return iRet;
    	}
    	
    	// Three guards run before any id byte is read: the count must not exceed the remaining
    	// input, must fit the 64-byte array, and must not be 0. Each failure has its own error
    	// code.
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
    	
    	// The last byte read must be the terminator. With a count of 4, szPlayerId[3] is the byte
    	// checked.
    	if (!(0 == szPlayerId[(int)(dwEntryPackLen3-1)]))
    	{
    	    return TdrError.ErrorType.TDR_ERR_INSIDE_BUF_SIZE_UNMATCH;
    	}
    	
    	// A zero before the last byte makes cstrlen plus 1 smaller than the count. For example, a
    	// count of 4 with bytes a, 0, c, 0 gives 2 and is rejected, so an accepted id has its only
    	// zero at the end of the read range.
    	int iStrLen = TdrTypeUtil.cstrlen(this.szPlayerId)+1;
    	if (!(dwEntryPackLen3 == iStrLen))
    	{
    	    return TdrError.ErrorType.TDR_ERR_INSIDE_BUF_SIZE_UNMATCH;
    	}
    	    
    	
    	    // bHelpType and dwSkillID are read directly after the id's last byte, matching the
    	    // order pack writes them.
    	    iRet = srcBuf.readUInt8(ref this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = srcBuf.readUInt32(ref this.dwSkillID);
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
    	/// disableEndian is set on srcBuf before the nested stBuildinfo.load runs, so it governs
    	/// every read in this method.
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
    	   
    	
    	    
    	// The id is read as a fixed 64-byte block, with no count prefix and none of the terminator
    	// checks unpack performs. bHelpType is taken from the byte immediately after those 64.
    	int iEntryPackLen59;
    	iEntryPackLen59 = 64;
    	
    	iRet = srcBuf.readCString(ref this.szPlayerId, iEntryPackLen59);
    	if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	{
    	    return iRet;
    	}
    	
    	
    	
    	    iRet = srcBuf.readUInt8(ref this.bHelpType);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    iRet = srcBuf.readUInt32(ref this.dwSkillID);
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
    	
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    	    
    	    // The nested block gets a header at the caller's indent and its own fields one level
    	    // deeper. A negative indent is passed down unchanged.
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
    	
    	
    // szPlayerId, bHelpType and dwSkillID print at the caller's indent, level with the
    // "[stBuildinfo]" header. bHelpType is shown as two-digit hex and dwSkillID in decimal.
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
    	    
    	    
    	    
    	    
    	    
    	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillID]", "{0:d}",
                this.dwSkillID);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	
    	    return iRet;
    	}
    	
    	
    	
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
    	/// Returns TDR_ERR_CFG_NOT_ON_HOST_VERSION without reading srcBuf, so sizeInfo is left
    	/// unassigned.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
    	    return TdrError.ErrorType.TDR_ERR_CFG_NOT_ON_HOST_VERSION;
    	}
    	
    }

    



}
