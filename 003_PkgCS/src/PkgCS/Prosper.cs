/*
 * Encodes and decodes a ranking entry holding a rank number, a head icon, VIP and level bytes, a
 * prosper value, a gang name and a nickname, as TDR buffers or as text. The three byte-array
 * strings are zero-terminated and have fixed capacities of 32, 32 and 128 bytes set in the
 * constructor; pack and unpack enforce those same limits. pack writes each string as a four-byte
 * length followed by its bytes and a zero, then back-fills that length, and unpack reads this
 * layout and validates it. load reads a different layout, where each string occupies its full
 * fixed width with no length prefix, so bytes from pack must be read with unpack, not load.
 */
namespace PkgCS {
  public class Prosper : tsf4g_csharp_interface
  {
    /// <summary>
    /// Fields below are encoded in declaration order by every method.
    /// </summary>
    public uint dwRankNum;
    public byte[] szHeadIcon;
    public byte bVIPLv;
    public byte bLv;
    public uint dwProsper;
    public byte[] szGangName;
    public byte[] szNickName;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Array sizes here are the capacities pack, unpack and load check against; changing one means
    /// changing the matching 32 or 128 literal in those methods.
    /// </summary>
    public Prosper() 
    {
      szHeadIcon = new byte[32];
      szGangName = new byte[32];
      szNickName = new byte[128];
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    /// <summary>
    /// On success, replaces buffer with the write buffer's start array and sets usedSize; on
    /// failure both are left as passed in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    
    /// <summary>
    /// Every field is written in a fixed order; each string field uses a reserve-then-back-fill
    /// step so its byte count can precede bytes not yet written.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer = 0)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = destBuf.writeUInt32(dwRankNum);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Remembers where the four-byte length slot begins so it can be filled once the string's
      // size is known.
      int nszHeadIconOffsetPos = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Marks where the string bytes start; the gap to the later used size is the value stored in
      // the slot.
      int nszHeadIconUsedSize = destBuf.getUsedSize();
      int szHeadIconLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szHeadIcon);
      // Thirty-one characters plus the terminator fill the 32-byte field exactly, so 32 or more
      // characters are refused before anything is written.
      if(szHeadIconLen >= 32)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      // Only the characters before the terminator go out here; the zero byte is appended
      // separately below.
      iRet = destBuf.writeCString(szHeadIcon, szHeadIconLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt8(0);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      // For szHeadIcon "abc", cstrlen gives 3, three bytes plus the zero make 4, and 4 lands in
      // the reserved slot, so the field takes 8 bytes in all.
      int ilocalszHeadIcon = destBuf.getUsedSize() - nszHeadIconUsedSize;
      // Writes at the remembered position rather than the current end, so the used size stays past
      // the string bytes.
      iRet = destBuf.writeUInt32((uint)ilocalszHeadIcon, nszHeadIconOffsetPos);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt8(bVIPLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt8(bLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt32(dwProsper);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Same reserve, write, terminate and back-fill steps as szHeadIcon, with the same 32-byte
      // limit.
      int nszGangNameOffsetPos = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      int nszGangNameUsedSize = destBuf.getUsedSize();
      int szGangNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName);
      if(szGangNameLen >= 32)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      iRet = destBuf.writeCString(szGangName, szGangNameLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt8(0);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      int ilocalszGangName = destBuf.getUsedSize() - nszGangNameUsedSize;
      iRet = destBuf.writeUInt32((uint)ilocalszGangName, nszGangNameOffsetPos);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Same steps again, with the larger 128-byte limit checked below.
      int nszNickNameOffsetPos = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      int nszNickNameUsedSize = destBuf.getUsedSize();
      int szNickNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName);
      if(szNickNameLen >= 128)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      iRet = destBuf.writeCString(szNickName, szNickNameLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeUInt8(0);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      int ilocalszNickName = destBuf.getUsedSize() - nszNickNameUsedSize;
      iRet = destBuf.writeUInt32((uint)ilocalszNickName, nszNickNameOffsetPos);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// usedSize is set even on failure, showing how far reading got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    
    /// <summary>
    /// Reads fields in pack's order; for each string it reads a length, checks it, copies that many
    /// bytes and verifies the terminator.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = srcBuf.readUInt32(ref dwRankNum);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Holds the byte count pack stored, terminator included, not a position in the buffer.
      uint stszHeadIconOffset = 0;
      iRet = srcBuf.readUInt32(ref stszHeadIconOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      // Checked against what remains in the source so the copy cannot run past the data.
      if (stszHeadIconOffset > srcBuf.getLeftSize())
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_OFFSET_IN_META;
      }
      // A count above 32 cannot fit the destination array, so it is refused before copying.
      if (stszHeadIconOffset > szHeadIcon.GetLength(0))
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      // A count of 0 is refused; at least the terminating zero must be present.
      if (1 > stszHeadIconOffset)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_IN_META;
      }
      iRet = srcBuf.readCString(ref szHeadIcon, (int)stszHeadIconOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      //string should have zero ending
      if(0 != szHeadIcon[stszHeadIconOffset-1])
      {
          // The last copied byte must be the zero terminator.
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
      // Catches an early zero: a count of 4 with bytes 'a', 0, 'b', 0 passes the last-byte check,
      // but cstrlen gives 1, so 2 does not equal 4 and it is rejected.
      int szHeadIconLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szHeadIcon) + 1;
      if(stszHeadIconOffset != szHeadIconLen)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
    
      iRet = srcBuf.readUInt8(ref bVIPLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readUInt8(ref bLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readUInt32(ref dwProsper);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Same length read and validation as szHeadIcon, against szGangName's 32-byte capacity.
      uint stszGangNameOffset = 0;
      iRet = srcBuf.readUInt32(ref stszGangNameOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      if (stszGangNameOffset > srcBuf.getLeftSize())
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_OFFSET_IN_META;
      }
      if (stszGangNameOffset > szGangName.GetLength(0))
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      if (1 > stszGangNameOffset)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_IN_META;
      }
      iRet = srcBuf.readCString(ref szGangName, (int)stszGangNameOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      //string should have zero ending
      if(0 != szGangName[stszGangNameOffset-1])
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
      int szGangNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName) + 1;
      if(stszGangNameOffset != szGangNameLen)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
    
      // Same again for szNickName, whose capacity is 128 bytes.
      uint stszNickNameOffset = 0;
      iRet = srcBuf.readUInt32(ref stszNickNameOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      if (stszNickNameOffset > srcBuf.getLeftSize())
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_OFFSET_IN_META;
      }
      if (stszNickNameOffset > szNickName.GetLength(0))
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_SIZE_NOT_ENOUGH;
      }
      if (1 > stszNickNameOffset)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_IN_META;
      }
      iRet = srcBuf.readCString(ref szNickName, (int)stszNickNameOffset);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
      //string should have zero ending
      if(0 != szNickName[stszNickNameOffset-1])
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
      int szNickNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName) + 1;
      if(stszNickNameOffset != szNickNameLen)
      {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MISSING_STRREND_IN_BUF;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// Same argument checks as unpack, routed to load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    
    /// <summary>
    /// Reads a fixed-width layout: each string takes its whole capacity with no length prefix,
    /// unlike the unpack layout.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
    {
      // Applied to the caller's buffer object, so it stays in effect after this returns.
      srcBuf.disableEndian();
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = srcBuf.readUInt32(ref dwRankNum);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // Always consumes 32 bytes here, so a following field starts at the same offset whatever the
      // icon text is.
      int stszHeadIconUsedSize = 32;
      iRet = srcBuf.readCString(ref szHeadIcon, stszHeadIconUsedSize);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readUInt8(ref bVIPLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readUInt8(ref bLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readUInt32(ref dwProsper);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // A fixed 32 bytes, matching szGangName's capacity.
      int stszGangNameUsedSize = 32;
      iRet = srcBuf.readCString(ref szGangName, stszGangNameUsedSize);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      // A fixed 128 bytes, matching szNickName's capacity.
      int stszNickNameUsedSize = 128;
      iRet = srcBuf.readCString(ref szNickName, stszNickNameUsedSize);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// The text built so far is copied out even if a print step fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent = 0, char separator = '\n')
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    
    /// <summary>
    /// Byte fields print as two hex digits and the uint fields in decimal; for example bVIPLv 5
    /// gives 0x05.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent = 0, char separator = '\n')
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankNum]", "{0:d}", dwRankNum);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      // The strings go through printString rather than a format string.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeadIcon]", szHeadIcon);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVIPLv]", "0x{0:x2}", bVIPLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLv]", "0x{0:x2}", bLv);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProsper]", "{0:d}", dwProsper);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// No null check on buffer here, unlike the other buffer wrappers.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {          
      if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    
    /// <summary>
    /// Always returns TDR_ERR_NOT_FIXEDARRAY_IN_STRUCT without reading srcBuf or setting sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_FIXEDARRAY_IN_STRUCT;
    }
  }
}
