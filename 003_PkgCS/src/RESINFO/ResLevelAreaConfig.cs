/*
 * Serializes a record made of a 16-bit area value and two 16-byte zero-terminated byte strings,
 * using the TDR buffer helpers. pack writes the ushort, then each string as a 4-byte length
 * prefix, its bytes and a zero byte, filling in the prefix after the string is written. unpack
 * reads that same layout and checks each prefix against the bytes left, the array size and where
 * the terminator actually falls. load reads a different layout with no prefixes: the ushort, then
 * two fixed 16-byte string fields. The byte-array overloads check the array, wrap it in a read or
 * write buffer and hand off to the buffer overloads, and visualize prints the three fields as
 * text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResLevelAreaConfig: tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with both at
    /// 1, only version 1 layouts exist.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public ushort wArea;
    public byte[] szAreaName;
    public byte[] szAreaIconName;
    /// <summary>
    /// Both arrays are 16 bytes, so a string holds at most 15 characters plus its terminator;
    /// unpack compares incoming lengths against these array lengths.
    /// </summary>
    public ResLevelAreaConfig()
    {
        szAreaName = new byte[16];
        szAreaIconName = new byte[16];
    }

    public TdrError.ErrorType   construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType   pack(ref byte[] buffer,int size,ref int usedSize,
                                        uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any writing.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet	= pack(ref destBuf, cutVer);
        
        // buffer and usedSize are updated only on success, so after a failed pack the caller's
        // usedSize keeps its old value.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }

    public TdrError.ErrorType   pack(ref TdrWriteBuf destBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 and 7 both become 1;
        // only a value below BASEVERSION is refused.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = destBuf.writeUInt16(wArea);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The offset of the length prefix is saved and 4 bytes are reserved, because the string's
        // length is only known after it is written.
        int posStartSzAreaName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);// 32 bit
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        
        int posEndSzAreaName    = destBuf.getUsedSize();
        int usedCount           = TdrTypeUtil.cstrlen(szAreaName) ;
        // A length of 16 or more is refused because the 16-byte field has no room for the
        // terminator.
        if (usedCount >= 16)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szAreaName, usedCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(System.Convert.ToByte('\0'));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The prefix counts the string bytes plus the terminator: "abc" gives 4, and that value is
        // written back into the reserved slot.
        uint    uiUsedCountSzAreaName   = (uint)(destBuf.getUsedSize() - posEndSzAreaName);    
        iRet = destBuf.writeUInt32(uiUsedCountSzAreaName, posStartSzAreaName );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        
        // The icon name follows the same reserve, write, terminate and back-patch steps as the
        // area name.
        int posStartSzAreaIconName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);// 32 bit
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        
        int posEndSzAreaIconName    = destBuf.getUsedSize();
        usedCount           = TdrTypeUtil.cstrlen(szAreaIconName) ;
        if (usedCount >= 16)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szAreaIconName, usedCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(System.Convert.ToByte('\0'));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        uint    uiUsedCountSzAreaIconName   = (uint)(destBuf.getUsedSize() - posEndSzAreaIconName);    
        iRet = destBuf.writeUInt32(uiUsedCountSzAreaIconName, posStartSzAreaIconName );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,
                                          uint cutVer)
    {

        
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf ,cutVer);
        
        // usedSize is set even when unpacking fails, and it shows how far reading got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
 
    public TdrError.ErrorType   unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt16(ref wArea);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        uint uiSzAreaNameSize = 0;
        iRet = srcBuf.readUInt32 (ref uiSzAreaNameSize );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        // The prefix must fit in the remaining bytes and in the 16-byte array, and it must be at
        // least 1 so that the terminator index below stays in range.
        if ((int)uiSzAreaNameSize > srcBuf.getLeftSize())
        {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)uiSzAreaNameSize > szAreaName.GetLength(0))
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if(1 > uiSzAreaNameSize)
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szAreaName,  (int)uiSzAreaNameSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        // The last byte read must be the terminator; a prefix that counts past it is a conflict.
        if (0 != szAreaName[(int)uiSzAreaNameSize-1])
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
        }
        // The prefix must equal the string length plus one exactly: a prefix of 4 over "ab\0\0"
        // gives 2 + 1 = 3, which does not match, so it is refused.
        int lenSzAreaName = TdrTypeUtil.cstrlen(szAreaName) + 1;
        if (uiSzAreaNameSize != lenSzAreaName)
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
        }

        uint uiSzAreaIconNameSize = 0;
        iRet = srcBuf.readUInt32 (ref uiSzAreaIconNameSize );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        // The icon name is checked the same way, with the prefix bounded by the remaining bytes,
        // its 16-byte array and a minimum of 1.
        if ((int)uiSzAreaIconNameSize > srcBuf.getLeftSize())
        {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)uiSzAreaIconNameSize > szAreaIconName.GetLength(0))
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if(1 > uiSzAreaIconNameSize)
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szAreaIconName,  (int)uiSzAreaIconNameSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        if (0 != szAreaIconName[(int)uiSzAreaIconNameSize-1])
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
        }
        // As with the area name, any extra zero bytes inside the counted length cause a conflict.
        int lenSzAreaIconName = TdrTypeUtil.cstrlen(szAreaIconName) + 1;
        if (uiSzAreaIconNameSize != lenSzAreaIconName)
        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
        }
    
        return iRet;
    }

    public TdrError.ErrorType   load(ref byte[] buffer,int size,ref int usedSize,
                                            uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
   
    public TdrError.ErrorType   load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Endian handling is switched off before any field is read, so it also covers wArea.
        srcBuf.disableEndian();
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
                cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt16(ref wArea);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Each string takes exactly 16 bytes here, with no prefix and no terminator or length
        // checks.
        int szAreaNameCount = 16;
        iRet = srcBuf.readCString(ref szAreaName, szAreaNameCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int szAreaIconNameCount = 16;
        iRet = srcBuf.readCString(ref szAreaIconName, szAreaIconNameCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
 
        return iRet;
    }

    /// <summary>
    /// The text is copied out even when printing fails partway, so buffer may hold only the fields
    /// printed so far.
    /// </summary>
    public TdrError.ErrorType   visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    
        TdrError.ErrorType iRet     = TdrError.ErrorType.TDR_NO_ERROR;
        // Fields are printed in layout order, and printing stops at the first failure.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                        "[wArea]", "{0:d}", wArea);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, 
                                        "[szAreaName]", szAreaName) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, 
                                        "[szAreaIconName]", szAreaIconName) ;
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                 
        return iRet;
    }
    // GetSizeInfo  
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
    {
        // The checks match the other wrappers except for the null test; the work is handed to the
        // buffer overload.
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf ,ref sizeInfo);
        
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // No size-info field is defined for this record, so this always reports an error and
        // leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
    }
}
}
