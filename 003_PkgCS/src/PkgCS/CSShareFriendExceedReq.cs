/*
 * Carries a share request with a language byte, a stage level, three nul-terminated byte strings
 * and an integer, and converts it to and from TDR buffers and text. pack writes each string as a
 * 4-byte length, then its bytes and a terminating 0, filling in the length afterwards. unpack
 * reads that length and checks it against the remaining input, the field's capacity and the
 * terminator. load instead reads each string at its full fixed capacity, with no length prefix.
 * The string arrays are allocated once in the constructor and filled in place, which bounds the
 * strings at 64, 128 and 256 bytes.
 */
namespace PkgCS
{

using tsf4g_tdr_csharp;

public class CSShareFriendExceedReq : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bLanguage;
    public byte[] szFriendOpenid;
    public ushort wStageLevel;
    public byte[] szFriendNickname;
    public byte[] szContent;
    public int iContentLen;
    /// <summary>
    /// Allocates the three string fields at their fixed capacities; pack and unpack check lengths
    /// against these sizes, and load reads exactly this many bytes into each.
    /// </summary>
    public CSShareFriendExceedReq() {
        szFriendOpenid = new byte[64];
        szFriendNickname = new byte[128];
        szContent = new byte[256];
    }
    /// <summary>
    /// Resets only the scalar fields (bLanguage to 1, the others to 0); the string arrays keep
    /// their current contents.
    /// </summary>
    public TdrError.ErrorType construct() {
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        this.bLanguage = (byte)(1); 
        this.wStageLevel = (ushort)(0); 
        this.iContentLen = (int)(0); 
        return iRet;
    }
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    
        // Uses buffer.Length where the other messages call GetLength(0); for a one-dimensional
        // array the two give the same value.
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = this.pack(ref destBuf, cutVer);

        if( TdrError.ErrorType.TDR_NO_ERROR == iRet ){
            // The caller's buffer reference and usedSize are replaced only when every field packed
            // without error.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Holds the length, up to the first 0, of whichever string is being written; reused for
        // all three.
        int iLen = 0;
        
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        // With both constants at 1, clamping makes cutVer 1 for any input, so this check does not
        // fire.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt8(this.bLanguage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        
        // Records where the 4-byte length prefix goes, reserves it, then records where the string
        // bytes start so the length can be measured after writing.
        int iCurUsedSize0 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        int iBeginSize0 = destBuf.getUsedSize();
        
        
        // cstrlen counts the bytes before the first 0; a count of 64 or more would leave no room
        // for the terminator in the 64-byte field, so it is rejected.
        iLen = TdrTypeUtil.cstrlen(this.szFriendOpenid);
        if (iLen >= 64) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(this.szFriendOpenid, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        // The terminator is written separately because writeCString is given only iLen bytes.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        // The stored length includes the terminator: for "abc" there are 3 string bytes plus 1, so
        // iRefLen0 is 4.
        int iRefLen0 = (int)(destBuf.getUsedSize() - iBeginSize0);
        
        
        // Fills the 4 bytes reserved at iCurUsedSize0 with the measured length.
        iRet = destBuf.writeUInt32((uint)(iRefLen0), iCurUsedSize0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(this.wStageLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        
        // The same reserve, write, terminate and fill-in sequence runs for szFriendNickname,
        // capped below 128.
        int iCurUsedSize1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        int iBeginSize1 = destBuf.getUsedSize();
        
        
        iLen = TdrTypeUtil.cstrlen(this.szFriendNickname);
        if (iLen >= 128) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(this.szFriendNickname, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        int iRefLen1 = (int)(destBuf.getUsedSize() - iBeginSize1);
        
        
        iRet = destBuf.writeUInt32((uint)(iRefLen1), iCurUsedSize1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        
        // The sequence runs once more for szContent, capped below 256.
        int iCurUsedSize2 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        int iBeginSize2 = destBuf.getUsedSize();
        
        
        iLen = TdrTypeUtil.cstrlen(this.szContent);
        if (iLen >= 256) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(this.szContent, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        int iRefLen2 = (int)(destBuf.getUsedSize() - iBeginSize2);
        
        
        iRet = destBuf.writeUInt32((uint)(iRefLen2), iCurUsedSize2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        // iContentLen is written as its own Int32; this code does not compare it with the actual
        // length of szContent.
        iRet = destBuf.writeInt32(this.iContentLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        
        return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        iRet = this.unpack(ref srcBuf, cutVer);
        
        // Assigned even when unpack fails, showing how many bytes were consumed up to the error.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        int iLen = 0;
        
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt8(ref this.bLanguage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        
        uint iRefLen0 = 0;
        // Reads the 4-byte length that pack placed before szFriendOpenid; the length counts the
        // terminator.
        iRet = srcBuf.readUInt32(ref iRefLen0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

 
        // Rejects a length that runs past the bytes left in srcBuf, before any string byte is
        // read.
        if ((int)iRefLen0 > srcBuf.getLeftSize()) 
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The length must also fit the 64-byte field; 65 fails here even if the input holds that
        // many bytes.
        if ((int)iRefLen0 > this.szFriendOpenid.Length)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // A length of 0 is refused because even an empty string carries its terminator, so 1 is
        // the minimum.
        if (1 > iRefLen0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref this.szFriendOpenid, (int)iRefLen0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        // The last byte counted by the length must be the terminator.
        if (0 != this.szFriendOpenid[iRefLen0 -1]) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // The first 0 must be that final byte: a length of 4 over "ab" plus two zeros passes the
        // previous check, but cstrlen gives 2 and 2 + 1 != 4, so it fails.
        iLen = TdrTypeUtil.cstrlen(this.szFriendOpenid);
        if (iRefLen0 != (iLen + 1)) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

            

        iRet = srcBuf.readUInt16(ref this.wStageLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        
        uint iRefLen1 = 0;
        // szFriendNickname goes through the same checks against its 128-byte capacity.
        iRet = srcBuf.readUInt32(ref iRefLen1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

 
        if ((int)iRefLen1 > srcBuf.getLeftSize()) 
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)iRefLen1 > this.szFriendNickname.Length)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1 > iRefLen1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref this.szFriendNickname, (int)iRefLen1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        if (0 != this.szFriendNickname[iRefLen1 -1]) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iLen = TdrTypeUtil.cstrlen(this.szFriendNickname);
        if (iRefLen1 != (iLen + 1)) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

            
        
        uint iRefLen2 = 0;
        // szContent goes through them against its 256-byte capacity.
        iRet = srcBuf.readUInt32(ref iRefLen2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

 
        if ((int)iRefLen2 > srcBuf.getLeftSize()) 
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)iRefLen2 > this.szContent.Length)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1 > iRefLen2)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref this.szContent, (int)iRefLen2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        if (0 != this.szContent[iRefLen2 -1]) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iLen = TdrTypeUtil.cstrlen(this.szContent);
        if (iRefLen2 != (iLen + 1)) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // iContentLen is taken as received; nothing here checks it against the length of
        // szContent.
        iRet = srcBuf.readInt32(ref this.iContentLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // Apart from the call to disableEndian on srcBuf, load differs from unpack in the string
        // layout it expects.
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        int iLen = 0;
        
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt8(ref this.bLanguage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        
        // Reads the whole 64-byte field with no length prefix and no terminator check, unlike
        // unpack.
        iLen = (int)(64);
        iRet = srcBuf.readCString(ref this.szFriendOpenid, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.wStageLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        
        // szFriendNickname is likewise read as a fixed 128 bytes.
        iLen = (int)(128);
        iRet = srcBuf.readCString(ref this.szFriendNickname, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        
        // szContent is read as a fixed 256 bytes, so in this layout the strings take 448 bytes
        // whatever their content.
        iLen = (int)(256);
        iRet = srcBuf.readCString(ref this.szContent, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iContentLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // bLanguage prints as two hex digits, so 1 shows as 0x01; the other scalars print in
        // decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLanguage]","0x{0:x2}",this.bLanguage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        // printString takes the raw byte array, and the fields are printed in the same order pack
        // writes them.
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szFriendOpenid]",this.szFriendOpenid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wStageLevel]","{0:d}",this.wStageLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szFriendNickname]",this.szFriendNickname);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szContent]",this.szContent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iContentLen]","{0:d}",this.iContentLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
    {
        // No null test here, unlike pack and unpack, so a null buffer throws from the Length
        // access.
        if( buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
