/*
 * Holds one record of global settings as public fields and converts it between memory, the TDR
 * byte format and TDR text, using tsf4g_tdr_csharp. The byte[] overloads of pack, unpack and load
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads.
 * Those buffer overloads walk the eighteen fields in one fixed order and stop at the first error
 * code returned. Each of them first normalizes cutVer against BASEVERSION and CURRVERSION. load
 * reads the same layout as unpack but calls disableEndian on the reader first, and visualize
 * prints the same fields in the same order as labelled text.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface. Instances are plain data holders: callers set or read the
    /// public fields directly and use the methods below only for conversion.
    /// </summary>
    public class ResAntGlobalConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Leaves every field at its C# default of zero. Nothing is read or allocated here.
        /// </summary>
        public ResAntGlobalConfig()
        {}
        
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so a record built with the constructor
        /// is still all zeros after construct.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
        
        /// <summary>
        /// Serializes into a caller-owned array, where size is the number of bytes the writer may
        /// use. Only on success is buffer reassigned from the writer's begin pointer and usedSize
        /// set to the bytes written. On any failure both keep the values the caller passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and any size larger than the array, so the writer is
            // never given more room than exists. For example, a 10-byte array with size 16 returns
            // TDR_ERR_ARG_BUF_NOT_ENOUGH before anything is written.
            if((null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Writes the fields in declaration order, each with its own width, and returns the first
        /// non-success code from the writer. Fields after a failure are not written, so the buffer
        /// then holds a truncated record. If writeUInt32 and writeInt32 take four bytes and
        /// writeUInt8 takes one, a full record is 63 bytes: 2×4 + 2×4 + 2×1 + 11×4 + 1.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or any value above CURRVERSION, is clamped to CURRVERSION, so with
            // the current constants both 0 and 7 become 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                 cutVer = CURRVERSION;
            }
            // Because BASEVERSION and CURRVERSION are both 1, the clamp above leaves cutVer at
            // exactly 1 for every input, and this branch cannot be taken; it matters only if the
            // two constants diverge. Apart from these checks, cutVer selects nothing here: every
            // field is written.
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_BASEVERSION;
            }
        
            // The order and widths below must stay identical in pack, both unpack overloads and
            // load. Changing one side alone would make every field after the change read back from
            // the wrong offset.
            iRet = destBuf.writeUInt32(dwLevelStep);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwTowerMaxLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iInitBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iMaxBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The two byte-wide fields sit directly between 32-bit fields; this method writes
            // nothing between them to align the following values.
            iRet = destBuf.writeUInt8(bNeedTowerCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bNeedHeroCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iHeroChangeCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iMonsterFranticTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iMonsterFranticSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iTreasureBackSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iHeroChangeCommonCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterHpAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterAttackAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterSizeAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterSizeAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterAttackAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iGemMonsterHpAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bLuoboHpCanAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            
            return iRet;
        }

        /// <summary>
        /// Uses the same argument checks as pack. usedSize is assigned after the call whether or
        /// not it succeeded, so on error it holds whatever the reader's getUsedSize reports at the
        /// point of failure.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        /// <summary>
        /// Reads the fields in the same order and widths that pack writes them. On the first
        /// failing read it returns at once, so fields read before it already hold new values while
        /// later fields keep whatever they held before the call.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                 cutVer = CURRVERSION;
            }
            
            
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_BASEVERSION;
            }
        
            // As in pack, cutVer is only checked against the version range; no field is skipped or
            // defaulted because of it.
            iRet = srcBuf.readUInt32(ref dwLevelStep);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwTowerMaxLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iInitBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMaxBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bNeedTowerCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bNeedHeroCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHeroChangeCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMonsterFranticTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMonsterFranticSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTreasureBackSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHeroChangeCommonCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterHpAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterAttackAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterSizeAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterSizeAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterAttackAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterHpAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bLuoboHpCanAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            
            return iRet;
        }

        /// <summary>
        /// Matches the unpack array overload except that it routes to load, so the same size check
        /// and the same unconditional usedSize assignment apply.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        /// <summary>
        /// Reads the same eighteen fields in the same order as unpack, with the same early return
        /// on the first error. The only difference is the disableEndian call made on the reader
        /// before the version check.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before anything else, so it applies even when the version check then fails.
            // Because srcBuf comes from the caller, whatever this changes in the reader remains
            // after load returns.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                 cutVer = CURRVERSION;
            }
            
            
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_BASEVERSION;
            }
        
            iRet = srcBuf.readUInt32(ref dwLevelStep);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt32(ref dwTowerMaxLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iInitBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMaxBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bNeedTowerCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bNeedHeroCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHeroChangeCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMonsterFranticTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iMonsterFranticSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTreasureBackSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHeroChangeCommonCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterHpAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterAttackAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterSizeAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterSizeAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterAttackAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iGemMonsterHpAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt8(ref bLuoboHpCanAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            
            return iRet;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and fills it through the overload below. Its text is copied
        /// into buffer even when an error is returned, so a failure leaves buffer holding the
        /// entries printed up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one entry per field, in the same order as pack, through TdrBufUtil.printVariable.
        /// Each entry uses the field name in brackets as its label and "{0:d}" as the format.
        /// indent and separator are passed unchanged to every call, and printing stops at the first
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The "d" format suits all eighteen values, including the uint and byte fields, since
            // each is an integral type.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwLevelStep]", "{0:d}", dwLevelStep);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwTowerMaxLevel]", "{0:d}", dwTowerMaxLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iInitBaseIQ]", "{0:d}", iInitBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMaxBaseIQ]", "{0:d}", iMaxBaseIQ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bNeedTowerCount]", "{0:d}", bNeedTowerCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bNeedHeroCount]", "{0:d}", bNeedHeroCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iHeroChangeCD]", "{0:d}", iHeroChangeCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMonsterFranticTime]", "{0:d}", iMonsterFranticTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMonsterFranticSpeed]", "{0:d}", iMonsterFranticSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTreasureBackSpeed]", "{0:d}", iTreasureBackSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iHeroChangeCommonCD]", "{0:d}", iHeroChangeCommonCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterHpAdd]", "{0:d}", iGemMonsterHpAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterAttackAdd]", "{0:d}", iGemMonsterAttackAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterSizeAdd]", "{0:d}", iGemMonsterSizeAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterSizeAddMax]", "{0:d}", iGemMonsterSizeAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterAttackAddMax]", "{0:d}", iGemMonsterAttackAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGemMonsterHpAddMax]", "{0:d}", iGemMonsterHpAddMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bLuoboHpCanAdd]", "{0:d}", bLuoboHpCanAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            return iRet;
        }

        
        /// <summary>
        /// Checks that the array is non-empty and at least size bytes long, then wraps it in a
        /// TdrReadBuf and returns whatever the overload below returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_TDR_ELEMENT_INVALID_ERROR for any input without reading srcBuf or
        /// assigning sizeInfo. The array overload above therefore yields the same code whenever its
        /// length check passes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_TDR_ELEMENT_INVALID_ERROR;
        }
        
        
        
        
        /// <summary>
        /// Together these bound cutVer in pack, unpack and load: 0 or anything above CURRVERSION
        /// means CURRVERSION, and anything below BASEVERSION is rejected.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// The declaration order of these fields matches the serialized order. The uint fields go
        /// through readUInt32 and writeUInt32, the int fields through readInt32 and writeInt32, and
        /// the byte fields through readUInt8 and writeUInt8.
        /// </summary>
        public uint dwLevelStep;
        public uint dwTowerMaxLevel;
        public int iInitBaseIQ;
        public int iMaxBaseIQ;
        public byte bNeedTowerCount;
        public byte bNeedHeroCount;
        public int iHeroChangeCD;
        public int iMonsterFranticTime;
        public int iMonsterFranticSpeed;
        public int iTreasureBackSpeed;
        public int iHeroChangeCommonCD;
        public int iGemMonsterHpAdd;
        public int iGemMonsterAttackAdd;
        public int iGemMonsterSizeAdd;
        public int iGemMonsterSizeAddMax;
        public int iGemMonsterAttackAddMax;
        public int iGemMonsterHpAddMax;
        /// <summary>
        /// This is the final entry in every sequence, so a failure here in unpack or load leaves
        /// all seventeen other fields already updated.
        /// </summary>
        public byte bLuoboHpCanAdd;
    }
}
