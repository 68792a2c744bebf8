/*
 * Serializes two signed 32-bit integers, iAbilityDelta and iRate, to and from TDR buffers and
 * prints them as text. Each byte-array overload checks its input, wraps the array in a TdrWriteBuf
 * or TdrReadBuf, and hands off to the buffer overload of the same name. That overload first
 * normalizes cutVer and then handles the two fields in a fixed order, iAbilityDelta before iRate.
 * Every step returns a TdrError.ErrorType and stops at the first code that is not TDR_NO_ERROR.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO { 
   public class EquipmentAbilityRateConfig : tsf4g_csharp_interface
   {
      public int iAbilityDelta;
      public int iRate;
      /// <summary>
      /// These are the version bounds for cutVer. Both are 1, so every incoming cutVer ends up as 1
      /// after normalization.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;
      public EquipmentAbilityRateConfig()
      {
      }
      /// <summary>
      /// Performs no setup and always reports TDR_NO_ERROR.
      /// </summary>
      public TdrError.ErrorType construct()
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         return iRet;
      }
      /// <summary>
      /// A null or empty buffer, or a size larger than the array, is rejected with
      /// TDR_ERR_INDEX_OUT_OF_RANGE_ERROR before anything is written.
      /// </summary>
      public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
         if ( null == buffer )
         {
            return  TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (buffer.GetLength(0) == 0)
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (size > buffer.GetLength(0))
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }

         TdrWriteBuf srcBuf = new TdrWriteBuf (ref buffer, size );
         TdrError.ErrorType iRet = pack(ref srcBuf,  cutVer);
         // The caller's buffer and usedSize are updated only when packing succeeds; on any error
         // both keep the values they came in with.
         if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
         {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
         }
         return iRet;
      }
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, 0
         // becomes 1, 7 becomes 1 and 1 stays 1.
         if (0 == cutVer || CURRVERSION < cutVer)
         {
            cutVer = CURRVERSION;
         }

         // A version below BASEVERSION is refused. With both constants at 1, a cutVer that has
         // been normalized always passes this check.
         if (BASEVERSION > cutVer)
         {
            return TdrError.ErrorType.TDR_ERR_SCALE_TYPE_CUTVER_ERROR;
         }
         // The write order here is the wire layout. unpack and load read in the same order, so
         // changing it on one side alone shifts every later field.
         iRet = destBuf.writeInt32( iAbilityDelta );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeInt32( iRate );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
         if ( null == buffer )
         {
            return  TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (buffer.GetLength(0) == 0)
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (size > buffer.GetLength(0))
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }

         TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size );
         TdrError.ErrorType iRet = unpack(ref srcBuf,  cutVer);
         // Unlike pack, usedSize is set even when reading fails, so it reports how far the read
         // buffer got.
         usedSize = srcBuf.getUsedSize();
         return iRet;
      }
      public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         if (0 == cutVer || CURRVERSION < cutVer)
         {
            cutVer = CURRVERSION;
         }

         if (BASEVERSION > cutVer)
         {
            return TdrError.ErrorType.TDR_ERR_SCALE_TYPE_CUTVER_ERROR;
         }
         iRet = srcBuf.readInt32( ref iAbilityDelta );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         // If this read fails, iAbilityDelta has already been overwritten, leaving the object with
         // a mix of new and old values.
         iRet = srcBuf.readInt32( ref iRate );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
         if ( null == buffer )
         {
            return  TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (buffer.GetLength(0) == 0)
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (size > buffer.GetLength(0))
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }

         TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size );
         TdrError.ErrorType iRet = load(ref srcBuf,  cutVer);
         usedSize = srcBuf.getUsedSize();
         return iRet;
      }
      public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
      {
         // This follows the same field sequence as unpack. The only difference is the
         // disableEndian call on the read buffer before any read.
         srcBuf.disableEndian();
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         if (0 == cutVer || CURRVERSION < cutVer)
         {
            cutVer = CURRVERSION;
         }

         if (BASEVERSION > cutVer)
         {
            return TdrError.ErrorType.TDR_ERR_SCALE_TYPE_CUTVER_ERROR;
         }
         iRet = srcBuf.readInt32( ref iAbilityDelta );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readInt32( ref iRate );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf ( );
         TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
         buffer = destBuf.getVisualBuf();
         return iRet;
      }
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         // Each field is printed as a decimal under its bracketed name, using the caller's indent
         // and separator.
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAbilityDelta]", "{0:d}", iAbilityDelta );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRate]", "{0:d}", iRate );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         return iRet;
      }
      public TdrError.ErrorType getSizeInfo( Byte[] buffer, int size, ref UInt32 sizeInfo)
      {
         // These are the same range checks as pack except for the null test. A buffer that passes
         // still gets the error code from the overload below.
         if (buffer.GetLength(0) == 0)
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         if (size > buffer.GetLength(0))
         {
            return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE_ERROR;
         }
         TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size );
         TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
         return iRet;
      }
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
         // Always returns TDR_ERR_NOT_VARIABLE_MEMBER_TYPE without reading srcBuf or assigning
         // sizeInfo.
         return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_MEMBER_TYPE;
      }
   }
}
