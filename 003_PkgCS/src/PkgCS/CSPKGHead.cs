/*
 * Converts a packet header between its fields and bytes, and can also print it as text. There are
 * three byte formats. pack and unpack share one layout, where the open id carries a 4-byte length
 * prefix and ends in a 0 byte. load reads a second layout, where the open id is a fixed 64-byte
 * field and byte order is turned off. Each byte[] overload checks its arguments, wraps the array
 * in a Tdr buffer and calls the buffer overload. Every version-aware method first maps cutVer 0,
 * or any value above CURRVERSION, to CURRVERSION.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSPKGHead : tsf4g_csharp_interface
    {
    public uint dwLen;
    public ushort wVersion;
    public uint dwCmd;
    /// <summary>
    /// A 64-byte array, allocated by the constructor. The text is read up to its first 0 byte, so
    /// at most 63 characters are used.
    /// </summary>
    public byte[] szOpenid;
    public uint dwSequenceId;
    public uint dwSvrAreaId;
    /// <summary>
    /// Written and read only when the effective cutVer is at least VERSION_bIsGuest. Otherwise
    /// unpack and load set it to 0.
    /// </summary>
    public byte bIsGuest;

    public CSPKGHead()
    {
      this.szOpenid = new byte[64];
    }

    /// <summary>
    /// Does no work and always reports TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
      return _ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // Rejects a null or empty array, or a size larger than the array. Nothing is written in that
      // case.
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType ret = pack(ref destBuf, cutVer);

      if (ret == TdrError.ErrorType.TDR_NO_ERROR)
      {
          // buffer and usedSize are replaced only on success. After a failure the caller keeps its
          // original array and usedSize.
          buffer = destBuf.getBeginPtr(); //需要把拷贝后的byte[]返回上一层
          usedSize = destBuf.getUsedSize();
      }

      return ret;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Example: cutVer 0 or 120 becomes 70, and cutVer 69 stays 69.
      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      } else {
            _ret = destBuf.writeUInt32( (this.dwLen          ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = destBuf.writeUInt16( (this.wVersion       ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = destBuf.writeUInt32( (this.dwCmd          ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }

      // Remembers where the 4-byte length prefix starts, so the reserved space can be filled in
      // after the string length is known.
      int pkgLenPos_szOpenid = destBuf.getUsedSize();

      _ret = destBuf.reserve(4);
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }

      int lenWithSplice_szOpenid = destBuf.getUsedSize();
        int strLen_szOpenid = TdrTypeUtil.cstrlen(this.szOpenid);
      // A 64-character string would leave no room for the terminator in a 64-byte field, so
      // lengths of 64 or more are refused.
      if (strLen_szOpenid >= 64) {

          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
        _ret = destBuf.writeCString( this.szOpenid, strLen_szOpenid );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
      _ret = destBuf.writeUInt8(0);
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
      }
      // The prefix counts the string bytes plus the 0 terminator. Example: "abc" writes 3 bytes
      // and a 0, so the prefix stored at pkgLenPos_szOpenid is 4.
      int usedLen_szOpenid = destBuf.getUsedSize() - lenWithSplice_szOpenid;
      _ret = destBuf.writeUInt32((UInt32) usedLen_szOpenid, pkgLenPos_szOpenid);
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = destBuf.writeUInt32( (this.dwSequenceId   ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = destBuf.writeUInt32( (this.dwSvrAreaId    ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
    // VERSION_bIsGuest equals CURRVERSION. The byte is therefore written only when the effective
    // cutVer is 70, which includes a caller's 0. cutVer 69 leaves the header one byte shorter.
    if ( VERSION_bIsGuest <= cutVer ) { 
            _ret = destBuf.writeUInt8( (this.bIsGuest        ) );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
    }

      }
      return _ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType _ret = unpack (ref srcBuf, cutVer);

      // usedSize is set even when unpacking fails, so it shows how far reading got.
      usedSize = srcBuf.getUsedSize();
      return _ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      } else {
            _ret = srcBuf.readUInt32(ref this.dwLen        ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = srcBuf.readUInt16(ref this.wVersion     ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = srcBuf.readUInt32(ref this.dwCmd        ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }

           UInt32 MaxOff_szOpenid = 0; //取最大的偏移量
           _ret = (TdrError.ErrorType) srcBuf.readUInt32(ref MaxOff_szOpenid);
          if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
              return _ret;
          }
          // The prefix must fit in the remaining input and in the 64-byte array. It must also be
          // at least 1, so there is room for the terminator.
          if ( (int)MaxOff_szOpenid > srcBuf.getLeftSize()) {

          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
          }
          if ( (int)MaxOff_szOpenid > this.szOpenid.GetLength(0)) {

          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
          }
          if ((int) 1 > MaxOff_szOpenid) {

          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
          } else {
        _ret = srcBuf.readCString(ref this.szOpenid, (int)MaxOff_szOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // The last byte counted by the prefix must be 0.
            if (0 != this.szOpenid[(int)MaxOff_szOpenid - 1]) {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first 0 must be that last byte. Example: prefix 4 with "ab\0\0" gives cstrlen 2
            // + 1 = 3, which does not match 4, so a conflict error is returned.
            int strLen_szOpenid = TdrTypeUtil.cstrlen(this.szOpenid) + 1;
          if (MaxOff_szOpenid != (UInt32)(strLen_szOpenid)) {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          }
          }
            _ret = srcBuf.readUInt32(ref this.dwSequenceId  ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
            _ret = srcBuf.readUInt32(ref this.dwSvrAreaId   ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
    if ( VERSION_bIsGuest <= cutVer ) { 
            _ret = srcBuf.readUInt8(ref this.bIsGuest       ) ;
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {

          return _ret;
      }
    }
    else
    {
        // Data packed for an older cutVer has no guest byte, so the field is reset to 0. This
        // stops a value from an earlier decode from staying in the field.
        this.bIsGuest=(byte)0;
    }

      }
      return _ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType _ret = this.load(ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();
      return _ret;
    }

    /// <summary>
    /// This must not be fed bytes made by pack. Here the open id has no length prefix and always
    /// takes 64 bytes, so every later field sits at a different offset.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian(); //保证接下来的读都不考虑字节序
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } else {
        _ret = srcBuf.readUInt32(ref this.dwLen         );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        _ret = srcBuf.readUInt16(ref this.wVersion      );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        _ret = srcBuf.readUInt32(ref this.dwCmd         );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
            // Reads exactly 64 bytes into szOpenid. Unlike unpack, it does not check for a
            // terminator or its position.
            int szOpenid_MaxOff = 64;
            _ret = srcBuf.readCString(ref this.szOpenid, szOpenid_MaxOff);
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        _ret = srcBuf.readUInt32(ref this.dwSequenceId   );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        _ret = srcBuf.readUInt32(ref this.dwSvrAreaId    );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        if ( VERSION_bIsGuest <= cutVer ) { 
            _ret = srcBuf.readUInt8(ref this.bIsGuest        );
        if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
            return _ret;
        }
        }
        else
        {
            this.bIsGuest = (byte)0;
        }
        }

        return _ret;
    }

    //调试打印
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType _ret = this.visualize( ref destBuf, indent, separator );

        // buffer gets whatever text was produced before any error.
        buffer = destBuf.getVisualBuf();
        return _ret;
    }

    /// <summary>
    /// Prints one line per field in declaration order and stops at the first failing print.
    /// bIsGuest is shown as two hex digits, for example 0x01. The other numbers are shown in
    /// decimal.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLen]"         , "{0:d}"   , this.dwLen            );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]"      , "{0:d}"   , this.wVersion         );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCmd]"         , "{0:d}"   , this.dwCmd            );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", this.szOpenid);
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSequenceId]"  , "{0:d}"   , this.dwSequenceId     );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrAreaId]"   , "{0:d}"   , this.dwSvrAreaId      );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }
      _ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsGuest]"      , "0x{0:x2}", this.bIsGuest         );
      if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
          return _ret;
      }



      return _ret;
    }

		
		/// <summary>
		/// The size and length checks match the pack wrapper. The result comes unchanged from the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);

			return _ret;

		}
					
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// No size-info field is configured for this type, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		 
		}
		 
      public static readonly uint BASEVERSION = 1;
      /// <summary>
      /// The highest cutVer accepted. Larger values and 0 are clamped to this.
      /// </summary>
      public static readonly uint CURRVERSION = 70;
    /// <summary>
    /// The guest byte belongs only to the newest version, so any cutVer below 70 leaves it out of
    /// the encoding.
    /// </summary>
    public static readonly uint VERSION_bIsGuest = CURRVERSION;
    }

}
