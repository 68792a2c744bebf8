/*
 * Holds a record of three zero-terminated byte strings, three Int32 values and up to three
 * ForgeMonsterConfig entries, and moves it between objects and byte buffers for the TDR library
 * interface. pack and unpack use a variable layout: each string is preceded by a UInt32 length
 * that counts its terminator, and only the first iMonsterCount entries are written or read, each
 * through its own pack or unpack. load reads a fixed layout with no length prefixes instead: each
 * string fills its whole array, and all three entries are read whatever the count says. The array
 * sizes set by the constructor are the limits the other methods use, and visualize prints the
 * record as labeled lines, recursing into entries.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
  public  class  ResDarkKnightGlobalInfo: tsf4g_csharp_interface
  {
     public    byte[]    szOpenDays;
     public    byte[]    szResetTime;
     public    Int32    iDuration;
     public    Int32    iQuitGangPunishPeriod;
     public    Int32    iMonsterCount;
     public    ForgeMonsterConfig[]    astMonsterList;
     public    byte[]    szAccordingDrop;
     /// <summary>
     /// Allocates the fields at the sizes the other methods depend on: 32 bytes for each of the
     /// first two strings, 64 bytes for szAccordingDrop, and three entries. Every entry is created
     /// here because pack, unpack and load call methods on astMonsterList[i] without a null check.
     /// </summary>
     public    ResDarkKnightGlobalInfo()
     {
           	szOpenDays = new byte[32];
           	szResetTime = new byte[32];
           	astMonsterList = new ForgeMonsterConfig[3];
           	for(int i=0; i<3; ++i)
           	{
           	    astMonsterList[i] = new ForgeMonsterConfig();
           	}
           	szAccordingDrop = new byte[64];
     }
     public    static    readonly    uint    BASEVERSION = 1;
     public    static    readonly    uint    CURRVERSION = 1;
     /// <summary>
     /// Does no work and returns TDR_NO_ERROR; the constructor has already allocated the arrays.
     /// </summary>
     public    TdrError.ErrorType construct()
     {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
     }

     /// <summary>
     /// Uses the same array and size checks as the other byte[] overloads. buffer and usedSize are
     /// updated only on success, so after a failure the caller's usedSize is unchanged.
     /// </summary>
     public    TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          TdrError.ErrorType iRet=pack(ref destBuf,cutVer );
          if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
          {
          		buffer = destBuf.getBeginPtr();
          		usedSize = destBuf.getUsedSize();
          }
          return iRet;
     }

     public    TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
     {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and the adjusted value is
           // passed down to each ForgeMonsterConfig.pack.
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       	// Each string is written as a 4-byte length slot followed by its bytes and a 0 terminator.
       	// origPos1 remembers where the slot is, reserve skips over it, and the slot is filled in
       	// once the length is known.
       	int  origPos1 = destBuf.getUsedSize();
       	iRet = destBuf.reserve(sizeof(UInt32));
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       				int  strLen1 = destBuf.getUsedSize();
       				// actLen1 counts the bytes before the first zero. A value of 32 or more is
       				// refused, because with the terminator the string would not fit the 32-byte
       				// array that unpack accepts.
       				int  actLen1 = TdrTypeUtil.cstrlen(szOpenDays);
       				if(actLen1 >= 32)
       				{
       		            return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       				}
       		    iRet = destBuf.writeCString(szOpenDays, actLen1);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       			iRet=destBuf.writeUInt8(0);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
       			// strLen2 is the number of bytes written after the slot, text plus terminator. For
       			// the text "abc", actLen1 is 3, four bytes follow the slot, and 4 is written back
       			// at origPos1.
       			int  strLen2 = destBuf.getUsedSize() - strLen1;
       			iRet=destBuf.writeUInt32((UInt32)strLen2,origPos1);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
       	// szResetTime uses the same prefixed layout and 32-byte limit, with its length written
       	// back at origPos2.
       	int  origPos2 = destBuf.getUsedSize();
       	iRet = destBuf.reserve(sizeof(UInt32));
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       				int  strLen3 = destBuf.getUsedSize();
       				int  actLen3 = TdrTypeUtil.cstrlen(szResetTime);
       				if(actLen3 >= 32)
       				{
       		            return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       				}
       		    iRet = destBuf.writeCString(szResetTime, actLen3);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       			iRet=destBuf.writeUInt8(0);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
       			int  strLen4 = destBuf.getUsedSize() - strLen3;
       			iRet=destBuf.writeUInt32((UInt32)strLen4,origPos2);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
       	iRet = destBuf.writeInt32(iDuration);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       	iRet = destBuf.writeInt32(iQuitGangPunishPeriod);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       	// The count is written before its range is checked, so a count outside 0 to 3 returns an
       	// error with the count already in destBuf.
       	iRet = destBuf.writeInt32(iMonsterCount);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
           if ( 0 > iMonsterCount)
           {
               return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ARRAY_LOW_BOUND;
           }
           if ( 3 < iMonsterCount)
           {
               return TdrError.ErrorType.TDR_ERR_GREATER_THAN_ARRAY_HIGH_BOUND;
           }
       	// Only the first iMonsterCount entries are packed. For a count of 2, astMonsterList[2] is
       	// not written, and unpack reads no data for it.
       	for (int i0 = 0; i0< iMonsterCount; ++ i0)
       	{
       				iRet = astMonsterList[i0].pack(ref destBuf, cutVer);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       	}
       	// szAccordingDrop uses the same prefixed layout with a 64-byte limit. An actLen5 of 63 is
       	// the largest accepted, and it gives a prefix of 64.
       	int  origPos3 = destBuf.getUsedSize();
       	iRet = destBuf.reserve(sizeof(UInt32));
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       				int  strLen5 = destBuf.getUsedSize();
       				int  actLen5 = TdrTypeUtil.cstrlen(szAccordingDrop);
       				if(actLen5 >= 64)
       				{
       		            return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       				}
       		    iRet = destBuf.writeCString(szAccordingDrop, actLen5);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       			iRet=destBuf.writeUInt8(0);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
       			int  strLen6 = destBuf.getUsedSize() - strLen5;
       			iRet=destBuf.writeUInt32((UInt32)strLen6,origPos3);
       			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       			{
       			    return iRet;
       			}
           return iRet;
     }

     /// <summary>
     /// usedSize is set from srcBuf even when the inner unpack fails, showing how many bytes were
     /// consumed before the error.
     /// </summary>
     public    TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
     }

     public    TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
     {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       	// Each string is read as a UInt32 length followed by that many bytes. Before reading, the
       	// length must fit in the remaining input, must not exceed the destination array, and must
       	// be at least 1 so the terminator check has a byte to index.
       	uint byLengthInfo0 = 0;
       	iRet = srcBuf.readUInt32(ref byLengthInfo0);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	if ((int)byLengthInfo0 > srcBuf.getLeftSize() )
       	{
       		return TdrError.ErrorType.TDR_ERR_INVALID_STRING_BUFFER_LEN;
       	}
       	// A length above Int32.MaxValue turns negative in the cast above and passes that test.
       	// This comparison is done without the cast, so it still rejects such a length.
       	if( byLengthInfo0 > szOpenDays.GetLength(0))
       	{
       		return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       	}
       	if ( 1 > byLengthInfo0 )
       	{
       	    return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       	}
       	iRet = srcBuf.readCString(ref szOpenDays, (int)byLengthInfo0);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	// The last byte read must be 0, and the block below checks there is no earlier zero. For a
       	// length of 4 with bytes a, b, 0, 0, cstrlen gives 2, real_len is 3, and the mismatch
       	// returns TDR_ERR_NO_ENDING_ZERO_IN_STRING.
       	if ( 0 != szOpenDays[byLengthInfo0-1] )
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	{
       	int real_len = (int)TdrTypeUtil.cstrlen(szOpenDays) + 1;
       	if ( byLengthInfo0 != (UInt32 ) real_len)
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	}
       	// szResetTime is read with the same checks, against its own 32-byte array.
       	uint byLengthInfo1 = 0;
       	iRet = srcBuf.readUInt32(ref byLengthInfo1);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	if ((int)byLengthInfo1 > srcBuf.getLeftSize() )
       	{
       		return TdrError.ErrorType.TDR_ERR_INVALID_STRING_BUFFER_LEN;
       	}
       	if( byLengthInfo1 > szResetTime.GetLength(0))
       	{
       		return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       	}
       	if ( 1 > byLengthInfo1 )
       	{
       	    return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       	}
       	iRet = srcBuf.readCString(ref szResetTime, (int)byLengthInfo1);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	if ( 0 != szResetTime[byLengthInfo1-1] )
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	{
       	int real_len = (int)TdrTypeUtil.cstrlen(szResetTime) + 1;
       	if ( byLengthInfo1 != (UInt32 ) real_len)
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	}
       	iRet = srcBuf.readInt32(ref iDuration);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	iRet = srcBuf.readInt32(ref iQuitGangPunishPeriod);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	iRet = srcBuf.readInt32(ref iMonsterCount);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
           // The count is already stored in iMonsterCount before this range check, so a rejected
           // value stays in the field after the error return.
           if ( 0 > iMonsterCount)
           {
               return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ARRAY_LOW_BOUND;
           }
           if ( 3 < iMonsterCount)
           {
               return TdrError.ErrorType.TDR_ERR_GREATER_THAN_ARRAY_HIGH_BOUND;
           }
       	// Entries at or past iMonsterCount are not touched and keep whatever values they held
       	// before this call.
       	for (int i0 = 0; i0< iMonsterCount; ++ i0)
       	{
       				iRet = astMonsterList[i0].unpack(ref srcBuf, cutVer);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       	}
       	// szAccordingDrop is read last with the same checks, and its array allows a length of up
       	// to 64.
       	uint byLengthInfo2 = 0;
       	iRet = srcBuf.readUInt32(ref byLengthInfo2);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	if ((int)byLengthInfo2 > srcBuf.getLeftSize() )
       	{
       		return TdrError.ErrorType.TDR_ERR_INVALID_STRING_BUFFER_LEN;
       	}
       	if( byLengthInfo2 > szAccordingDrop.GetLength(0))
       	{
       		return TdrError.ErrorType.TDR_ERR_SMALL_STRING_BUFFER;
       	}
       	if ( 1 > byLengthInfo2 )
       	{
       	    return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       	}
       	iRet = srcBuf.readCString(ref szAccordingDrop, (int)byLengthInfo2);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	if ( 0 != szAccordingDrop[byLengthInfo2-1] )
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	{
       	int real_len = (int)TdrTypeUtil.cstrlen(szAccordingDrop) + 1;
       	if ( byLengthInfo2 != (UInt32 ) real_len)
       	{
       	    return TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO_IN_STRING;
       	}
       	}
           return iRet;
     }

     /// <summary>
     /// Checks the array and size, then reads the fixed layout; usedSize is set whether or not the
     /// inner load succeeds.
     /// </summary>
     public    TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
     }

     public    TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
     {
     	  // disableEndian is called on the caller's buffer, passed by ref, before any read.
     	  // Whatever it changes stays on srcBuf after load returns, including on errors, and the
     	  // ForgeMonsterConfig loads below receive that same buffer.
     	  srcBuf.disableEndian();
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       	// The fixed layout reads exactly 32 bytes into szOpenDays, with no length prefix and no
       	// terminator or embedded-zero check. With these constant lengths, the test against 1
       	// cannot fail.
       	int  byLengthInfo0 = 32;
       if ( 1 > byLengthInfo0)
       {
           return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       }
       iRet = srcBuf.readCString(ref szOpenDays, byLengthInfo0);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       	int  byLengthInfo1 = 32;
       if ( 1 > byLengthInfo1)
       {
           return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       }
       iRet = srcBuf.readCString(ref szResetTime, byLengthInfo1);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       iRet = srcBuf.readInt32(ref iDuration);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       iRet = srcBuf.readInt32(ref iQuitGangPunishPeriod);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       // iMonsterCount is read but not range-checked here, and it does not limit the loop below.
       iRet = srcBuf.readInt32(ref iMonsterCount);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       	// Each of the three entries is loaded in order, so the fixed layout holds three entries
       	// whatever iMonsterCount says.
       	for (int i0 = 0; i0< 3; ++ i0)
       	{
       				iRet = astMonsterList[i0].load(ref srcBuf, cutVer);
       	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	        {
       	            return iRet;
       	        }
       	}
       	// szAccordingDrop ends the record as a 64-byte array read in full.
       	int  byLengthInfo2 = 64;
       if ( 1 > byLengthInfo2)
       {
           return TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
       }
       iRet = srcBuf.readCString(ref szAccordingDrop, byLengthInfo2);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
           return iRet;
     }

     /// <summary>
     /// buffer is set from destBuf even when visualize stops on an error, so it may hold a partial
     /// listing.
     /// </summary>
     public    TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
     {
         TdrVisualBuf destBuf = new TdrVisualBuf();
         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();
          return iRet;
     }

     public    TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
     {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         	    iRet=TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenDays]",szOpenDays);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printString(ref destBuf, indent, separator, "[szResetTime]",szResetTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDuration]",  "{0:d}",iDuration);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuitGangPunishPeriod]",  "{0:d}",iQuitGangPunishPeriod);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    // The count is printed before its range check, so an out-of-range count appears in
         	    // the output just before the error return.
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCount]",  "{0:d}",iMonsterCount);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         if ( 0 > iMonsterCount)
         {
             return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ARRAY_LOW_BOUND;
         }
         if ( 3 < iMonsterCount)
         {
             return TdrError.ErrorType.TDR_ERR_GREATER_THAN_ARRAY_HIGH_BOUND;
         }
         for (int i0 = 0; i0< iMonsterCount; ++ i0)
         {
             // A null entry is skipped without printing anything. The constructor fills all three,
             // but callers can replace entries in the public array.
             if (null == astMonsterList[i0])
             {
             	continue;
             }
             {
             	    // Prints an index line for the entry, then the entry's own fields one level
             	    // deeper: with indent 0, the entry prints at 1. A negative indent is passed
             	    // through unchanged instead of increased.
             	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonsterList]", i0, true);
             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
                 return iRet;
             }
             if (0 > indent)
             {
             	    iRet=astMonsterList[i0].visualize(ref destBuf, indent, separator);
             }
             else
             {
             	    iRet=astMonsterList[i0].visualize(ref destBuf, indent+1, separator);
             }
             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
                 return iRet;
             }
             }
         }
         	    iRet=TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccordingDrop]",szAccordingDrop);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         return iRet;
     }

     /// <summary>
     /// Only the array length is checked against size, and the inner overload's result is returned
     /// as it is.
     /// </summary>
     public    TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
     {
          if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
          return iRet;
     }

     /// <summary>
     /// Returns TDR_ERR_OBSOLETED_VERSION without reading srcBuf or setting sizeInfo.
     /// </summary>
     public    TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
     {
           return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
     }

  }
}
