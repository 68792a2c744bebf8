/*
 * Serializes a record of eight unsigned 32-bit values and six nested ForgeItemConfig entries to
 * and from TDR buffers, and prints it as text. Each byte-array entry point validates the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and calls the matching buffer overload. pack, unpack
 * and load walk the members in one fixed order: five uints, then the six ForgeItemConfig entries,
 * then three more uints. The normalized cutVer is passed on to every entry. Each step stops at the
 * first error code, and visualize nests the entries one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO { 
   public class TowerEnhanceConfig : tsf4g_csharp_interface
   {
      public uint dwID;
      public uint dwEnhanceLevel;
      public uint dwBattleAbility;
      public uint dwDisplayBattleAbility;
      public uint dwEquipmentBattleAbility;
      /// <summary>
      /// The constructor fills this array with six instances. pack, unpack and load index entries 0
      /// through 5 and call methods on each one, so the array must keep at least six non-null
      /// elements. visualize tolerates null entries.
      /// </summary>
      public ForgeItemConfig[] astItemList;
      public uint dwStrength;
      public uint dwIntellect;
      public uint dwAgility;
      /// <summary>
      /// Both bounds are 1, so any cutVer passed in ends up as 1 once normalized.
      /// </summary>
      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;
      public TowerEnhanceConfig()
      {
         // Every slot is filled up front so that unpack and load have an existing object to read
         // each entry into, rather than creating one.
         astItemList = new ForgeItemConfig[6];
         for ( int i = 0; i < 6; ++i )
         {
            astItemList[i] = new ForgeItemConfig();
         }
      }
      /// <summary>
      /// Performs no setup and always reports TDR_NO_ERROR. The array contents are left as the
      /// constructor made them.
      /// </summary>
      public TdrError.ErrorType construct()
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         return iRet;
      }
      /// <summary>
      /// A null or empty buffer, or a size beyond the array's length, is rejected with
      /// TDR_ERR_INDEX_OUT_OF_RANGE_ERROR before any write.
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
         // The caller's buffer and usedSize change only when the whole record packs without error.
         // A failure partway through leaves both untouched.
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

         // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 0 and 9 both
         // become 1. Normalizing first means the nested entries below receive the same value.
         if (0 == cutVer || CURRVERSION < cutVer)
         {
            cutVer = CURRVERSION;
         }

         // A version below BASEVERSION is refused. With both constants at 1, this check passes for
         // every normalized value.
         if (BASEVERSION > cutVer)
         {
            return TdrError.ErrorType.TDR_ERR_SCALE_TYPE_CUTVER_ERROR;
         }
         // This write order is the wire layout that unpack and load read back. Moving a member on
         // one side alone shifts every member after it.
         iRet = destBuf.writeUInt32( dwID );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwEnhanceLevel );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwDisplayBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwEquipmentBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         // The six entries sit between dwEquipmentBattleAbility and dwStrength. Each one is
         // written by its own pack into the same destBuf, so their bytes follow one another
         // directly.
         for (int i = 0; i < 6; ++i)
         {
            // The same cutVer, already normalized, goes to each entry. An error from any entry
            // ends the pack, and the entries after it and the last three uints are not written.
            iRet = astItemList[i].pack( ref destBuf,  cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
         }
         iRet = destBuf.writeUInt32( dwStrength );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwIntellect );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = destBuf.writeUInt32( dwAgility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      /// <summary>
      /// The range checks here match the other byte-array entry points. They run before a read
      /// buffer is built.
      /// </summary>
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
         // Unlike pack, usedSize is assigned whether or not reading succeeded, showing how far the
         // read buffer advanced.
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
         // Fields are read in place, so a failure further on leaves the members read so far
         // holding new values while the later ones keep old ones.
         iRet = srcBuf.readUInt32( ref dwID );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwEnhanceLevel );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwDisplayBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwEquipmentBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         for (int i = 0; i < 6; ++i)
         {
            // Each entry reads into the instance already stored in the array, so a null slot here
            // would fail with a null reference.
            iRet = astItemList[i].unpack(ref srcBuf,  cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
         }
         iRet = srcBuf.readUInt32( ref dwStrength );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwIntellect );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwAgility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      /// <summary>
      /// Follows the same checks and the same usedSize handling as the byte-array unpack, but
      /// delegates to load.
      /// </summary>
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
         // Only the top-level record calls disableEndian before the first read. The entries are
         // then read through this same srcBuf by their own load. Apart from that, the sequence
         // matches unpack.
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
         iRet = srcBuf.readUInt32( ref dwID );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwEnhanceLevel );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwDisplayBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwEquipmentBattleAbility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         for (int i = 0; i < 6; ++i)
         {
            // The nested load is called, not unpack, so each entry goes through its own load path
            // on the shared buffer.
            iRet = astItemList[i].load(ref srcBuf,  cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
         }
         iRet = srcBuf.readUInt32( ref dwStrength );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwIntellect );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         iRet = srcBuf.readUInt32( ref dwAgility );
         if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
         {
            return iRet;
         }
         return iRet;
      }
      /// <summary>
      /// Builds a fresh TdrVisualBuf, fills it through the overload below and copies its text into
      /// buffer. The text is copied even when an error code is returned.
      /// </summary>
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
         // Scalars are printed as decimals under their bracketed names, in the same order as the
         // wire layout.
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEnhanceLevel]", "{0:d}", dwEnhanceLevel );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwBattleAbility]", "{0:d}", dwBattleAbility );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwDisplayBattleAbility]", "{0:d}", dwDisplayBattleAbility );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEquipmentBattleAbility]", "{0:d}", dwEquipmentBattleAbility );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         for (int i = 0; i < 6; ++i)
         {
            // An entry that is null is skipped entirely, with no header line. The remaining
            // indices still print with their own numbers, for example 0, 1, 3, 4, 5 if slot 2 is
            // null.
            if (null == astItemList[i])
            {
                continue;
            }

            // Prints the "[astItemList]" label with index i ahead of the entry's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to the entry unchanged, while a non-negative one is
            // raised by one. For example, indent 2 prints the entry's fields at 3, and -1 stays
            // -1.
            if (0 > indent)
            {
                iRet = astItemList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astItemList[i].visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
         }
         // The last three scalars follow the entries, so in the printed text they come after all
         // the nested blocks.
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStrength]", "{0:d}", dwStrength );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwIntellect]", "{0:d}", dwIntellect );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         iRet =  TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwAgility]", "{0:d}", dwAgility );
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
            return iRet;
         }
         return iRet;
      }
      /// <summary>
      /// These are the same range checks as pack without the null test. A buffer that passes still
      /// gets the result of the overload below.
      /// </summary>
      public TdrError.ErrorType getSizeInfo( Byte[] buffer, int size, ref UInt32 sizeInfo)
      {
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
         // Always returns TDR_ERR_NOT_VARIABLE_MEMBER_TYPE, without reading srcBuf or setting
         // sizeInfo.
         return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_MEMBER_TYPE;
      }
   }
}
