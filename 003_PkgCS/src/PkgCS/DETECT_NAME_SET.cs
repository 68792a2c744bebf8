/*
 * Serializes a record of two fixed-capacity, zero-terminated byte strings (20 and 64 bytes) to and
 * from TDR buffers. pack and unpack use a compact form: each string is a 4-byte length, which
 * counts its terminating zero, followed by its bytes. load instead reads a fixed-width layout of
 * the full capacities, after calling disableEndian on the read buffer. The byte[] overloads check
 * the buffer and size, wrap them in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overloads, which read into or write from the two public arrays. visualize renders both strings
 * as text, and getSizeInfo is not supported.
 */
using System;

namespace PkgCS
{
  public class DETECT_NAME_SET : tsf4g_csharp_interface
  {
public byte[] szGangName;
public byte[] szName;
public static readonly UInt32  BASEVERSION = (UInt32)(1);
public static readonly UInt32  CURRVERSION = (UInt32)(1);
    public DETECT_NAME_SET()
    {
// The capacities 20 and 64 set here are the same limits that pack, unpack and load hard-code, so
// resizing a field means changing all of them together.
szGangName = new byte[(int)20];
szName = new byte[(int)64];
    }// end of constructor DETECT_NAME_SET
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      return iRet;
    }// end of construct
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      // A null or empty buffer, or a size larger than the array, is rejected before any
      // TdrWriteBuf is built.
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
          if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
              // buffer and usedSize are assigned only when packing succeeds, so on failure the
              // caller's usedSize is left as it was.
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
          return iRet;
        }
    }// end of pack
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION; with both
      // versions at 1, every request resolves to version 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      // The 4-byte length slot is reserved first and filled in afterwards at iBegin1, because its
      // value is only known once the string and its terminator have been written.
      int iBegin1 = destBuf.getUsedSize();
      iRet = destBuf.reserve(sizeof(Int32));
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      int iBeginPos1 = destBuf.getUsedSize();
      int iSizeValue1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName);
      // The length excludes the terminator and must be below 20, so at most 19 characters fit,
      // leaving room for the zero byte written next.
      if (!(iSizeValue1 < (int)20))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

      iRet = destBuf.writeCString(szGangName, iSizeValue1);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      iRet = destBuf.writeUInt8(0);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // The length written back counts everything after the slot, that is the string bytes plus
      // the terminating zero. unpack requires it to equal cstrlen + 1, so "abc" must produce 4.
      int iCurrentSize1 = destBuf.getUsedSize()-iBeginPos1;
      iRet = destBuf.writeUInt32((UInt32)iCurrentSize1, iBegin1);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // szName follows with the same reserve, write and backfill steps, limited to 63 characters
      // by its 64-byte capacity.
      int iBegin2 = destBuf.getUsedSize();
      iRet = destBuf.reserve(sizeof(Int32));
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      int iBeginPos2 = destBuf.getUsedSize();
      int iSizeValue2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
      if (!(iSizeValue2 < (int)64))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

      iRet = destBuf.writeCString(szName, iSizeValue2);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      iRet = destBuf.writeUInt8(0);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      int iCurrentSize2 = destBuf.getUsedSize()-iBeginPos2;
      iRet = destBuf.writeUInt32((UInt32)iCurrentSize2, iBegin2);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      return iRet;
    }//end of pack
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
          // usedSize is set even when unpacking fails, so it then reports how far reading got
          // before the error.
          usedSize = srcBuf.getUsedSize();
          return iRet;
        }
    }//end of unpack
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      UInt32 stCount1 = 0;
      iRet = srcBuf.readUInt32(ref stCount1);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // The declared length is checked against the bytes left, then against the 20-byte array,
      // then for being at least 1. All of these checks run before anything is copied into
      // szGangName.
      if((int)(stCount1) > srcBuf.getLeftSize())
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
      if ((int)(stCount1) > szGangName.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      if( 1 > stCount1 )
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
      iRet = srcBuf.readCString(ref szGangName, (int)stCount1);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // Two checks tie the count to the content: the last byte read must be zero, and there must
      // be no earlier zero. For example, a count of 4 with bytes "ab\0\0" passes the first check
      // but fails the second, since cstrlen gives 2 and 2 + 1 is not 4.
      if(0 != szGangName[(int)stCount1-1])
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
      int iStrLen1= tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName) + 1;
      if(stCount1 != iStrLen1)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

      // szName is decoded with the same checks; if it fails, szGangName keeps the value already
      // read into it, since nothing is restored.
      UInt32 stCount2 = 0;
      iRet = srcBuf.readUInt32(ref stCount2);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      if((int)(stCount2) > srcBuf.getLeftSize())
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
      if ((int)(stCount2) > szName.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      if( 1 > stCount2 )
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
      iRet = srcBuf.readCString(ref szName, (int)stCount2);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      if(0 != szName[(int)stCount2-1])
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
      int iStrLen2= tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
      if(stCount2 != iStrLen2)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

      return iRet;
    }//end of unpack
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
    {
      if(  buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
        }
    }// end of load
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
      // load passes each string's full capacity (20, then 64) to readCString, with no length
      // prefix and none of the count checks that unpack applies.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      int iMaxSize1 = (int)(20);
      iRet = srcBuf.readCString(ref szGangName, iMaxSize1);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      int iMaxSize2 = (int)(64);
      iRet = srcBuf.readCString(ref szName, iMaxSize2);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      return iRet;
    }// end of load
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
      // The text collected so far is handed back even when visualize fails part way.
      buffer = destBuf.getVisualBuf();
      return iRet;
    }// end of visualize
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Both strings go through printString under their field labels, szGangName first.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      return iRet;
    }// end of visualize
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
          return iRet;
        }
    }//end of getSizeInfo
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      // No size field is defined for this record, so this always reports
      // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo. The byte[] overload returns the
      // same code once its buffer checks pass.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }// end of getSizeInfo
  }// end of DETECT_NAME_SET
}// end of namespace 
