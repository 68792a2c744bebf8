/*
 * Holds ten byte-array strings with fixed capacities and converts them to and from TDR buffers.
 * pack writes each string in a fixed field order as a 4-byte length, then its bytes and a zero
 * terminator; unpack reads that same layout back and checks every length against the remaining
 * input and the target array. load reads a different layout of fixed-width slots with no length
 * prefixes, and visualize renders the fields as labelled text. Each byte[] overload validates the
 * caller's array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload
 * that does the work. pack and unpack must keep the same field order for their output to
 * round-trip.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
  /// <summary>
  /// Implements tsf4g_csharp_interface, so callers can pack, unpack, load and print it through the
  /// same entry points as other records.
  /// </summary>
  public class WebEntrenceConfig : tsf4g_csharp_interface
  {
    /// <summary>
    /// Allocates every field at its capacity: 256 bytes for the icon and the four platform URL
    /// fields, 32 bytes for the title and the four time fields. pack relies on these sizes through
    /// its hard-coded limits, and unpack's capacity checks read the actual array lengths.
    /// </summary>
    public WebEntrenceConfig()
    {
      szIconUrl = new byte[256];
      szTitle = new byte[32];
      szUrl_QQ_Android = new byte[256];
      szUrl_QQ_Ios = new byte[256];
      szUrl_Wx_Android = new byte[256];
      szUrl_Wx_Ios = new byte[256];
      szStartTime = new byte[32];
      szFinishTime = new byte[32];
      szStartShowTime = new byte[32];
      szFinishShowTime = new byte[32];
    }

    /// <summary>
    /// Does no initialisation and always reports success; the arrays are already allocated by the
    /// constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
       TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
       return terr;
    }

    /// <summary>
    /// Packs into a caller-owned array. usedSize and buffer are assigned only when packing
    /// succeeds, so on failure usedSize keeps whatever value the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
      // Rejects a null or empty array, or a size larger than the array, before any buffer object
      // is built; size may be smaller than the array to limit how much is written.
      if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType terr = this.pack(ref destBuf, cutVer);
      if( TdrError.ErrorType.TDR_NO_ERROR == terr )
      {
        // Hands back the writer's begin pointer and the byte count, so usedSize is the full
        // encoded length including every 4-byte length prefix.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return terr;
    }

    /// <summary>
    /// Writes the ten fields in declared order; each one is framed the same way: reserve a 4-byte
    /// slot, write the string bytes and a zero terminator, then fill the slot with the number of
    /// bytes written after it. The first failing write returns its error at once, leaving a partly
    /// written buffer.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
    {
      TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 means "current", and anything newer than CURRVERSION is lowered to it; for
      // example cutVer 5 becomes 1.
      if( 0 == cutVer || cutVer > CURRVERSION )
      {
        cutVer = CURRVERSION;
      }

      // With BASEVERSION and CURRVERSION both 1, every cutVer ends up as 1 after the clamp above,
      // so this branch is only reachable if the two constants are changed apart.
      if( cutVer < BASEVERSION )
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERR;
      }

      // Remembers where the length prefix goes and reserves it now, because the length is only
      // known after the string has been written.
      int iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      // Marks where the string bytes start so the prefix can be computed as the distance written
      // since this point.
      int iBeginPos = destBuf.getUsedSize();
      // The length counts bytes up to the first zero in szIconUrl and does not include the
      // terminator.
      int lenszIconUrl = TdrTypeUtil.cstrlen(szIconUrl);
      
      // A length of 256 would leave no room for the terminator inside a 256-byte field, so the
      // limit is one less than the capacity.
      if( lenszIconUrl >= 256 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      // Writes only the lenszIconUrl content bytes; the terminator is written separately below.
      terr = destBuf.writeCString(this.szIconUrl, lenszIconUrl);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      // The explicit trailing zero is part of the wire data, and unpack rejects any field whose
      // last byte is not zero.
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        // The prefix covers content plus terminator; for a 10-byte URL it is 11, and the field
        // takes 4 + 11 = 15 bytes in the output.
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        // Writes the length into the slot reserved earlier at iSizePos, rather than at the current
        // end of the buffer.
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      // Starts the next field's frame at the current end; iSizePos and iBeginPos are reused for
      // every field in turn.
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      // Same framing as the icon field, but against 32 bytes: a title "abc" gives length 3, prefix
      // 4, and 8 bytes of output; a title of 32 or more non-zero bytes is rejected.
      int lenszTitle = TdrTypeUtil.cstrlen(szTitle);
      
      if( lenszTitle >= 32 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szTitle, lenszTitle);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      // The four platform URL fields follow in this order: QQ_Android, QQ_Ios, Wx_Android, Wx_Ios,
      // each limited to 255 content bytes.
      int lenszUrl_QQ_Android = TdrTypeUtil.cstrlen(szUrl_QQ_Android);
      
      if( lenszUrl_QQ_Android >= 256 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szUrl_QQ_Android, lenszUrl_QQ_Android);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszUrl_QQ_Ios = TdrTypeUtil.cstrlen(szUrl_QQ_Ios);
      
      if( lenszUrl_QQ_Ios >= 256 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szUrl_QQ_Ios, lenszUrl_QQ_Ios);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszUrl_Wx_Android = TdrTypeUtil.cstrlen(szUrl_Wx_Android);
      
      if( lenszUrl_Wx_Android >= 256 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szUrl_Wx_Android, lenszUrl_Wx_Android);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszUrl_Wx_Ios = TdrTypeUtil.cstrlen(szUrl_Wx_Ios);
      
      if( lenszUrl_Wx_Ios >= 256 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szUrl_Wx_Ios, lenszUrl_Wx_Ios);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      // The four time fields follow in this order: StartTime, FinishTime, StartShowTime,
      // FinishShowTime, each limited to 31 content bytes like the title.
      int lenszStartTime = TdrTypeUtil.cstrlen(szStartTime);
      
      if( lenszStartTime >= 32 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szStartTime, lenszStartTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszFinishTime = TdrTypeUtil.cstrlen(szFinishTime);
      
      if( lenszFinishTime >= 32 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szFinishTime, lenszFinishTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszStartShowTime = TdrTypeUtil.cstrlen(szStartShowTime);
      
      if( lenszStartShowTime >= 32 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szStartShowTime, lenszStartShowTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      iSizePos = destBuf.getUsedSize();
      terr = destBuf.reserve(sizeof(uint));
      if( TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
        return terr;
      }

      iBeginPos = destBuf.getUsedSize();
      int lenszFinishShowTime = TdrTypeUtil.cstrlen(szFinishShowTime);
      
      if( lenszFinishShowTime >= 32 )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      terr = destBuf.writeCString(this.szFinishShowTime, lenszFinishShowTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
          
      terr = destBuf.writeUInt8(0);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }

      
      {
        uint unNum = (uint)(destBuf.getUsedSize() - iBeginPos);
        terr = destBuf.writeUInt32(unNum, iSizePos);
        if( TdrError.ErrorType.TDR_NO_ERROR != terr )
        {
          return terr;
        }
      }
      // Reached only when every field was written; an all-empty record packs to ten frames of 5
      // bytes each, 50 bytes in total.
      return terr;
    }

    /// <summary>
    /// Unpacks from a caller-owned array. usedSize is set even on failure, so it then tells how far
    /// reading got before the error.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
      // Same argument checks as pack: null, empty, or a size beyond the array length is refused
      // before reading.
      if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType terr = this.unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return terr;
    }

    /// <summary>
    /// Reads the ten fields in the order pack writes them, each as a 4-byte length followed by that
    /// many bytes. Each field must pass four size checks, then two content checks. A failure stops
    /// at that field, leaving earlier fields overwritten and later ones untouched.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
    {
       TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
      // Clamps cutVer exactly as pack does, so both sides agree on the version.
      if( 0 == cutVer || cutVer > CURRVERSION )
      {
        cutVer = CURRVERSION;
      }

      if( cutVer < BASEVERSION )
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERR;
      }

      uint unszIconUrlSize = 0;
      // Reads the length prefix written by pack; for a 10-character URL it should be 11.
      terr = srcBuf.readUInt32(ref unszIconUrlSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszIconUrlSize > srcBuf.getLeftSize() )
      {
        // The declared length must fit in the bytes still unread, so a truncated input fails here
        // instead of during the string read.
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszIconUrlSize > this.szIconUrl.GetLength(0) )
      {
        // The declared length may not exceed the array's actual length, which guards the copy into
        // szIconUrl; a prefix of 257 is refused for the 256-byte field.
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszIconUrlSize )
      {
        // A length of zero is refused because every encoded string carries at least its
        // terminator, and the check below indexes the last byte.
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      // Copies exactly unszIconUrlSize bytes into the front of szIconUrl; bytes beyond that count
      // keep their previous contents.
      terr = srcBuf.readCString(ref this.szIconUrl, (int)unszIconUrlSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szIconUrl[unszIconUrlSize - 1] )
      {
        // The last copied byte must be the terminator pack writes.
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        // Rejects an embedded zero: with prefix 4 and bytes "a", 0, "c", 0, cstrlen gives 1, so 2
        // does not equal 4 and the field fails, while "abc" plus its zero gives 3 + 1 = 4 and
        // passes.
        int lenszIconUrl = TdrTypeUtil.cstrlen(szIconUrl) + 1;
        if( unszIconUrlSize != lenszIconUrl )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      // Same four size checks and two content checks for the title, against its 32-byte array; a
      // prefix of 33 is refused for capacity.
      uint unszTitleSize = 0;
      terr = srcBuf.readUInt32(ref unszTitleSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszTitleSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszTitleSize > this.szTitle.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszTitleSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szTitle, (int)unszTitleSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szTitle[unszTitleSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszTitle = TdrTypeUtil.cstrlen(szTitle) + 1;
        if( unszTitleSize != lenszTitle )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      // The four platform URL fields are validated the same way against their 256-byte arrays, in
      // the same order pack writes them.
      uint unszUrl_QQ_AndroidSize = 0;
      terr = srcBuf.readUInt32(ref unszUrl_QQ_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszUrl_QQ_AndroidSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszUrl_QQ_AndroidSize > this.szUrl_QQ_Android.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszUrl_QQ_AndroidSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szUrl_QQ_Android, (int)unszUrl_QQ_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szUrl_QQ_Android[unszUrl_QQ_AndroidSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszUrl_QQ_Android = TdrTypeUtil.cstrlen(szUrl_QQ_Android) + 1;
        if( unszUrl_QQ_AndroidSize != lenszUrl_QQ_Android )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszUrl_QQ_IosSize = 0;
      terr = srcBuf.readUInt32(ref unszUrl_QQ_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszUrl_QQ_IosSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszUrl_QQ_IosSize > this.szUrl_QQ_Ios.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszUrl_QQ_IosSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szUrl_QQ_Ios, (int)unszUrl_QQ_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szUrl_QQ_Ios[unszUrl_QQ_IosSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszUrl_QQ_Ios = TdrTypeUtil.cstrlen(szUrl_QQ_Ios) + 1;
        if( unszUrl_QQ_IosSize != lenszUrl_QQ_Ios )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszUrl_Wx_AndroidSize = 0;
      terr = srcBuf.readUInt32(ref unszUrl_Wx_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszUrl_Wx_AndroidSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszUrl_Wx_AndroidSize > this.szUrl_Wx_Android.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszUrl_Wx_AndroidSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szUrl_Wx_Android, (int)unszUrl_Wx_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szUrl_Wx_Android[unszUrl_Wx_AndroidSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszUrl_Wx_Android = TdrTypeUtil.cstrlen(szUrl_Wx_Android) + 1;
        if( unszUrl_Wx_AndroidSize != lenszUrl_Wx_Android )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszUrl_Wx_IosSize = 0;
      terr = srcBuf.readUInt32(ref unszUrl_Wx_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszUrl_Wx_IosSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszUrl_Wx_IosSize > this.szUrl_Wx_Ios.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszUrl_Wx_IosSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szUrl_Wx_Ios, (int)unszUrl_Wx_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szUrl_Wx_Ios[unszUrl_Wx_IosSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszUrl_Wx_Ios = TdrTypeUtil.cstrlen(szUrl_Wx_Ios) + 1;
        if( unszUrl_Wx_IosSize != lenszUrl_Wx_Ios )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      // The four time fields are validated the same way against their 32-byte arrays.
      uint unszStartTimeSize = 0;
      terr = srcBuf.readUInt32(ref unszStartTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszStartTimeSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszStartTimeSize > this.szStartTime.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszStartTimeSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szStartTime, (int)unszStartTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szStartTime[unszStartTimeSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszStartTime = TdrTypeUtil.cstrlen(szStartTime) + 1;
        if( unszStartTimeSize != lenszStartTime )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszFinishTimeSize = 0;
      terr = srcBuf.readUInt32(ref unszFinishTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszFinishTimeSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszFinishTimeSize > this.szFinishTime.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszFinishTimeSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szFinishTime, (int)unszFinishTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szFinishTime[unszFinishTimeSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszFinishTime = TdrTypeUtil.cstrlen(szFinishTime) + 1;
        if( unszFinishTimeSize != lenszFinishTime )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszStartShowTimeSize = 0;
      terr = srcBuf.readUInt32(ref unszStartShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszStartShowTimeSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszStartShowTimeSize > this.szStartShowTime.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszStartShowTimeSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szStartShowTime, (int)unszStartShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szStartShowTime[unszStartShowTimeSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszStartShowTime = TdrTypeUtil.cstrlen(szStartShowTime) + 1;
        if( unszStartShowTimeSize != lenszStartShowTime )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      uint unszFinishShowTimeSize = 0;
      terr = srcBuf.readUInt32(ref unszFinishShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      else if( unszFinishShowTimeSize > srcBuf.getLeftSize() )
      {
        return TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
      }
      else if( unszFinishShowTimeSize > this.szFinishShowTime.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_USER_ARRAY_OUT_OF_CAPACITY;
      }
      else if( (uint)sizeof(byte) > unszFinishShowTimeSize )
      {
        return TdrError.ErrorType.TDR_ERR_CUT_ARRAY_BUFF_SMALL;
      }

      terr = srcBuf.readCString(ref this.szFinishShowTime, (int)unszFinishShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      else if( 0 != this.szFinishShowTime[unszFinishShowTimeSize - 1] )
      {
        return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
      }
      
      {
        int lenszFinishShowTime = TdrTypeUtil.cstrlen(szFinishShowTime) + 1;
        if( unszFinishShowTimeSize != lenszFinishShowTime )
        {
          return TdrError.ErrorType.TDR_LIBRARY_TRANSLATE_FAILED;
        }
      }
      // Reached only when all ten fields passed their checks.
      return terr;
    }

    /// <summary>
    /// Same argument checks and usedSize reporting as the byte[] unpack, but decodes the fixed-slot
    /// layout read by the other load overload.
    /// </summary>
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
      if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return terr;
    }

    /// <summary>
    /// Reads a layout without length prefixes: each field fills its whole slot, so the record spans
    /// 5 × 256 + 5 × 32 = 1440 bytes, in the same field order as pack. There are none of unpack's
    /// terminator or embedded-zero checks.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
    {
      // Turns off endian handling on srcBuf before anything is read; the buffer keeps that setting
      // after this method returns.
      srcBuf.disableEndian();

      TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
      // Clamps cutVer exactly as pack and unpack do.
      if( 0 == cutVer || cutVer > CURRVERSION )
      {
        cutVer = CURRVERSION;
      }

      if( cutVer < BASEVERSION )
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERR;
      }

      // Each read count is the field's declared capacity, not a length taken from the input, so a
      // field of 256 bytes is read from the next 256-byte slot whatever it contains.
      uint unszIconUrlSize = 256;
      terr = srcBuf.readCString(ref this.szIconUrl, (int)unszIconUrlSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      // The title slot is 32 bytes, matching the title array's capacity.
      uint unszTitleSize = 32;
      terr = srcBuf.readCString(ref this.szTitle, (int)unszTitleSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszUrl_QQ_AndroidSize = 256;
      terr = srcBuf.readCString(ref this.szUrl_QQ_Android, (int)unszUrl_QQ_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszUrl_QQ_IosSize = 256;
      terr = srcBuf.readCString(ref this.szUrl_QQ_Ios, (int)unszUrl_QQ_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszUrl_Wx_AndroidSize = 256;
      terr = srcBuf.readCString(ref this.szUrl_Wx_Android, (int)unszUrl_Wx_AndroidSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszUrl_Wx_IosSize = 256;
      terr = srcBuf.readCString(ref this.szUrl_Wx_Ios, (int)unszUrl_Wx_IosSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszStartTimeSize = 32;
      terr = srcBuf.readCString(ref this.szStartTime, (int)unszStartTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszFinishTimeSize = 32;
      terr = srcBuf.readCString(ref this.szFinishTime, (int)unszFinishTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszStartShowTimeSize = 32;
      terr = srcBuf.readCString(ref this.szStartShowTime, (int)unszStartShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      uint unszFinishShowTimeSize = 32;
      terr = srcBuf.readCString(ref this.szFinishShowTime, (int)unszFinishShowTimeSize);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return(terr);
      }
      
      // Reaching this point means every slot was read; a shorter input stops at the first slot
      // that does not fit.
      return terr;

    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf, prints into it and returns its text even when printing stopped
    /// early with an error.
    /// </summary>
    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType terr = this.visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return terr;
    }

    /// <summary>
    /// Prints each field as a bracketed label and its string, in the same order as pack, using
    /// indent and separator for layout; the first failing print returns its error and skips the
    /// rest.
    /// </summary>
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
    {
       TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconUrl]", szIconUrl);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl_QQ_Android]", szUrl_QQ_Android);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl_QQ_Ios]", szUrl_QQ_Ios);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl_Wx_Android]", szUrl_Wx_Android);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl_Wx_Ios]", szUrl_Wx_Ios);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartTime]", szStartTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFinishTime]", szFinishTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartShowTime]", szStartShowTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFinishShowTime]", szFinishShowTime);
      if( TdrError.ErrorType.TDR_NO_ERROR != terr )
      {
        return terr;
      }
      return  terr;
    }

    /// <summary>
    /// Wraps the array in a TdrReadBuf and delegates; unlike the other wrappers it does not check
    /// buffer for null before reading its length.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
    {
      // An empty array or a size beyond the array length is refused.
      if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
      return terr;
    }

    /// <summary>
    /// Reads nothing from srcBuf, leaves sizeInfo unchanged, and always returns
    /// TDR_ERR_MACRO_NOT_IN_CLOSURE_ERR.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
    {
      return TdrError.ErrorType.TDR_ERR_MACRO_NOT_IN_CLOSURE_ERR;

    }

    /// <summary>
    /// Oldest version pack, unpack and load accept after clamping.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version used when a caller passes 0 or anything newer.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Zero-terminated string in a 256-byte array; pack accepts at most 255 content bytes.
    /// </summary>
    public byte[] szIconUrl ; /*256 */ 
    /// <summary>
    /// Zero-terminated string in a 32-byte array; pack accepts at most 31 content bytes.
    /// </summary>
    public byte[] szTitle ; /*32 */ 
    /// <summary>
    /// The four URL fields each hold up to 255 content bytes plus the terminator in 256-byte
    /// arrays.
    /// </summary>
    public byte[] szUrl_QQ_Android ; /*256 */ 
    public byte[] szUrl_QQ_Ios ; /*256 */ 
    public byte[] szUrl_Wx_Android ; /*256 */ 
    public byte[] szUrl_Wx_Ios ; /*256 */ 
    /// <summary>
    /// The four time fields each hold up to 31 content bytes plus the terminator in 32-byte arrays.
    /// </summary>
    public byte[] szStartTime ; /*32 */ 
    public byte[] szFinishTime ; /*32 */ 
    public byte[] szStartShowTime ; /*32 */ 
    public byte[] szFinishShowTime ; /*32 */ 

  }
}
