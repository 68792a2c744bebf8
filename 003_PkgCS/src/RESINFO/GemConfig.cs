/*
 * Serializes one gem configuration record with the tsf4g TDR library in two binary layouts and
 * also prints it as text. pack writes the fields in declaration order. Each of the three
 * byte-array strings gets a 4-byte length prefix that is filled in after the string and its zero
 * terminator are written. unpack reads that layout back and checks every prefix. load reads a
 * fixed-width layout with no prefixes. Each byte-array overload checks its arguments, wraps the
 * array in a TDR buffer and delegates, and each step stops at the first error code.
 */
namespace RESINFO
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Assignment does no checking; string lengths are checked when pack or unpack runs.
    /// </summary>
    public class GemConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument of pack, unpack and load. With
        /// both at 1, every cutVer is normalized to 1, so no field depends on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        /// <summary>
        /// Declaration order is the wire order: pack, unpack, load and visualize walk these fields
        /// in this sequence. Adding or moving a field means changing all four together.
        /// </summary>
        public uint dwID;
        /// <summary>
        /// szName, szIcon and szDesc hold zero-terminated byte strings in arrays the constructor
        /// sizes at 32, 64 and 256 bytes. Those sizes are the limits that pack and load use, and
        /// that unpack reads from the arrays.
        /// </summary>
        public byte[] szName;
        public byte bColorType;
        public byte bLevel;
        public uint dwCompositePrice;
        public uint dwSellPrice;
        public uint dwNextID;
        public uint dwPreID;
        public uint dwBattleAbility;
        public byte[] szIcon;
        public byte[] szDesc;
        public byte bEffectType;
        public byte bAffectDirectly;
        public uint dwCheckInterval;
        public uint dwProbability;
        public byte bMinAffectUnits;
        public byte bMaxAffectUnits;
        public uint dwAffectPoint;
        public uint dwBuffId;
        public uint dwBuffLevel;
    

        /// <summary>
        /// Allocates the three string arrays with every byte zero, so a fresh record packs as three
        /// empty strings and numeric zeros: 50 bytes of numbers plus 5 bytes per string, 65 bytes
        /// in total.
        /// </summary>
        public GemConfig()
        {
            this.szName = new byte[32];
            this.szIcon = new byte[64];
            this.szDesc = new byte[256];
        }

        /// <summary>
        /// Returns success and changes no field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Packs into a caller array, which must be non-null, non-empty and at least size bytes
        /// long; otherwise it returns TDR_ERR_INVALID_BUFFER_PARAMETER without writing. A packed
        /// record takes between 65 bytes (three empty strings) and 414 bytes (strings of 31, 63 and
        /// 255 characters).
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // size is passed to the write buffer along with the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are assigned only when packing succeeded; after a failure
                // usedSize keeps the value the caller passed.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;

        }

        /// <summary>
        /// Writes the record field by field and returns the first non-success code that the buffer
        /// reports.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the current version; with both constants at
            // 1, cutVer is 1 after this step whatever was passed.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //write primitive data type field: dwID

        
            iRet = destBuf.writeUInt32(this.dwID);

            // Every write below is followed by this check, so the first failing write ends packing
            // with its code and no later field is written.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Offset of szName's 4-byte length prefix. The length is not known until the string is
            // written, so 4 bytes are reserved now and the value is written at this offset
            // afterwards.
            int iTag_szName = destBuf.getUsedSize();
        
            //reserve iTag_szName!
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Start of the string bytes; subtracting this from the used size after the terminator
            // gives the prefix value.
            int iPreSize_szName = destBuf.getUsedSize();
        
            int iszName = 0;
            iszName = TdrTypeUtil.cstrlen(this.szName);
        
            // The limit of 32 matches the array size and leaves room for the terminator. A
            // 31-character name packs as 32 bytes, while 32 non-zero bytes fail with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if(! (iszName < 32) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            iRet = destBuf.writeCString(this.szName, iszName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminating zero is written after the iszName string bytes and counts toward the
            // length prefix; unpack rejects a string whose last byte is not zero.
            iRet= destBuf.writeUInt8 ((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
  
            // For the name "abc" this is 3 + 1 = 4, so the field takes 8 bytes: the prefix 4, then
            // the three characters and a zero.
            int iLen_szName = destBuf.getUsedSize() - iPreSize_szName;

            // Writes the length into the slot reserved at iTag_szName, after the string bytes are
            // already in place.
            iRet = destBuf.writeUInt32((uint)iLen_szName, iTag_szName);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bColorType

        
            iRet = destBuf.writeUInt8(this.bColorType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bLevel

        
            iRet = destBuf.writeUInt8(this.bLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwCompositePrice

        
            iRet = destBuf.writeUInt32(this.dwCompositePrice);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwSellPrice

        
            iRet = destBuf.writeUInt32(this.dwSellPrice);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwNextID

        
            iRet = destBuf.writeUInt32(this.dwNextID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwPreID

        
            iRet = destBuf.writeUInt32(this.dwPreID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwBattleAbility

        
            iRet = destBuf.writeUInt32(this.dwBattleAbility);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // szIcon follows the same reserve, write, fill-in sequence as szName with a 64-byte
            // limit: at most 63 characters plus the terminator, so 5 to 68 bytes on the wire.
            int iTag_szIcon = destBuf.getUsedSize();
        
            //reserve iTag_szIcon!
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iPreSize_szIcon = destBuf.getUsedSize();
        
            int iszIcon = 0;
            iszIcon = TdrTypeUtil.cstrlen(this.szIcon);
        
            if(! (iszIcon < 64) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            iRet = destBuf.writeCString(this.szIcon, iszIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet= destBuf.writeUInt8 ((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
  
            int iLen_szIcon = destBuf.getUsedSize() - iPreSize_szIcon;

            iRet = destBuf.writeUInt32((uint)iLen_szIcon, iTag_szIcon);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // szDesc repeats the sequence with a 256-byte limit: up to 255 characters, so 5 to 260
            // bytes on the wire.
            int iTag_szDesc = destBuf.getUsedSize();
        
            //reserve iTag_szDesc!
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iPreSize_szDesc = destBuf.getUsedSize();
        
            int iszDesc = 0;
            iszDesc = TdrTypeUtil.cstrlen(this.szDesc);
        
            if(! (iszDesc < 256) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            iRet = destBuf.writeCString(this.szDesc, iszDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet= destBuf.writeUInt8 ((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
  
            int iLen_szDesc = destBuf.getUsedSize() - iPreSize_szDesc;

            iRet = destBuf.writeUInt32((uint)iLen_szDesc, iTag_szDesc);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bEffectType

        
            iRet = destBuf.writeUInt8(this.bEffectType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bAffectDirectly

        
            iRet = destBuf.writeUInt8(this.bAffectDirectly);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwCheckInterval

        
            iRet = destBuf.writeUInt32(this.dwCheckInterval);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwProbability

        
            iRet = destBuf.writeUInt32(this.dwProbability);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bMinAffectUnits

        
            iRet = destBuf.writeUInt8(this.bMinAffectUnits);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: bMaxAffectUnits

        
            iRet = destBuf.writeUInt8(this.bMaxAffectUnits);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwAffectPoint

        
            iRet = destBuf.writeUInt32(this.dwAffectPoint);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwBuffId

        
            iRet = destBuf.writeUInt32(this.dwBuffId);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //write primitive data type field: dwBuffLevel

        
            iRet = destBuf.writeUInt32(this.dwBuffLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unpacks from a caller array after the same argument checks as pack. usedSize is set
        /// whether or not unpacking succeeds, so after an error it reports the used size the read
        /// buffer reached before stopping.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes. A string is accepted if its length prefix fits both the
        /// remaining input and the field's array, is at least 1, ends on a zero byte, and equals
        /// the string's zero-terminated length plus one. Fields read before a failure keep their
        /// new values, and later fields keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt32(ref this.dwID);
        
            // As in pack, each read is checked and the first failure is returned at once.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint uiLen_szName= 0;

            iRet= srcBuf.readUInt32(ref uiLen_szName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Checked before reading, so a prefix larger than the remaining input fails with
            // TDR_ERR_SHORT_BUF_FOR_READ.
            if ((Int32)uiLen_szName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
    
            // The prefix counts the terminator, so for szName any value up to 32 fits the array;
            // 33 or more fails here.
            if ((Int32)uiLen_szName > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
 
            // Even an empty string carries its zero, so its prefix is 1. A prefix of 0 is
            // rejected, which also keeps the index uiLen_szName - 1 below from going negative.
            if ( 1 > uiLen_szName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szName, (int)uiLen_szName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte read must be the terminator that pack writes.
            if (0 != this.szName[(int)uiLen_szName -1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Catches an embedded zero. Reading "a", 0, "c", 0 with prefix 4 gives cstrlen 1, and
            // 1 + 1 = 2 does not equal 4, so the field is rejected.
            int iActualLen_szName = TdrTypeUtil.cstrlen(this.szName) + 1;

            if(uiLen_szName != iActualLen_szName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt8(ref this.bColorType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCompositePrice);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwSellPrice);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwNextID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwPreID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBattleAbility);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // szIcon gets the same checks in the same order, with its 64-byte array as the upper
            // bound.
            uint uiLen_szIcon= 0;

            iRet= srcBuf.readUInt32(ref uiLen_szIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if ((Int32)uiLen_szIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
    
            if ((Int32)uiLen_szIcon > this.szIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
 
            if ( 1 > uiLen_szIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szIcon, (int)uiLen_szIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szIcon[(int)uiLen_szIcon -1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iActualLen_szIcon = TdrTypeUtil.cstrlen(this.szIcon) + 1;

            if(uiLen_szIcon != iActualLen_szIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szDesc gets the same checks, with its 256-byte array as the upper bound.
            uint uiLen_szDesc= 0;

            iRet= srcBuf.readUInt32(ref uiLen_szDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if ((Int32)uiLen_szDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
    
            if ((Int32)uiLen_szDesc > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
 
            if ( 1 > uiLen_szDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szDesc, (int)uiLen_szDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szDesc[(int)uiLen_szDesc -1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iActualLen_szDesc = TdrTypeUtil.cstrlen(this.szDesc) + 1;

            if(uiLen_szDesc != iActualLen_szDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt8(ref this.bEffectType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bAffectDirectly);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCheckInterval);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwProbability);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMinAffectUnits);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMaxAffectUnits);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwAffectPoint);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBuffId);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBuffLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Entry point for the fixed-width layout. Its argument checks and its handling of usedSize
        /// match unpack's byte-array overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }

        /// <summary>
        /// Reads a fixed layout. Each string fills its full array width, with no length prefix and
        /// no terminator or length check; every other field is read as in unpack. By field widths a
        /// record spans 402 bytes: 4, 32, 1, 1, five 4-byte values, 64, 256, 1, 1, 4, 4, 1, 1 and
        /// three 4-byte values.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before any field is read, so the whole record is read with this
            // buffer setting; unpack makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readUInt32(ref this.dwID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reads the full 32 bytes whatever the string's length, so bColorType always sits at
            // offset 36.
            int  iActualLen_szName = 32;
 
            iRet = srcBuf.readCString(ref this.szName, iActualLen_szName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bColorType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCompositePrice);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwSellPrice);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwNextID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwPreID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBattleAbility);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // szIcon starts at offset 58 and szDesc follows at 122; both are read at full width.
            int  iActualLen_szIcon = 64;
 
            iRet = srcBuf.readCString(ref this.szIcon, iActualLen_szIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int  iActualLen_szDesc = 256;
 
            iRet = srcBuf.readCString(ref this.szDesc, iActualLen_szDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The remaining fields start at offset 378 and end at 402.
            iRet = srcBuf.readUInt8(ref this.bEffectType);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bAffectDirectly);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCheckInterval);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwProbability);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMinAffectUnits);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bMaxAffectUnits);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwAffectPoint);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBuffId);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwBuffLevel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text into buffer even when a field fails,
        /// so after an error the string holds only the fields printed before it.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;

        }
        /// <summary>
        /// Prints each field under its bracketed name in declaration order, passing indent and
        /// separator to TdrBufUtil. uint fields use {0:d} for decimal, while byte fields use
        /// 0x{0:x2}, so a bLevel of 10 prints as 0x0a. The three byte-array strings go through
        /// printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorType]", "0x{0:x2}", this.bColorType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCompositePrice]", "{0:d}", this.dwCompositePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSellPrice]", "{0:d}", this.dwSellPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextID]", "{0:d}", this.dwNextID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPreID]", "{0:d}", this.dwPreID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBattleAbility]", "{0:d}", this.dwBattleAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEffectType]", "0x{0:x2}", this.bEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAffectDirectly]", "0x{0:x2}", this.bAffectDirectly);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCheckInterval]", "{0:d}", this.dwCheckInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProbability]", "{0:d}", this.dwProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMinAffectUnits]", "0x{0:x2}", this.bMinAffectUnits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxAffectUnits]", "0x{0:x2}", this.bMaxAffectUnits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAffectPoint]", "{0:d}", this.dwAffectPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffId]", "{0:d}", this.dwBuffId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffLevel]", "{0:d}", this.dwBuffLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks the arguments like the other byte-array overloads, then delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    
        }

    }
}
