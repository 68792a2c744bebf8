/*
 * Holds one skill record and converts it between its fields and a byte stream in one fixed field
 * order, and can also dump the record as text. The pack methods write each field through a
 * TdrWriteBuf, and the unpack methods read the same stream back. In that stream, each of the two
 * byte-array strings is preceded by a 4-byte length that pack fills in after writing the string.
 * The load methods read the same fields, but they read each string as a fixed 128-byte block and
 * switch off the buffer's endian setting first. The visualize methods print every field by name.
 * In all of these methods the nested stBullet comes last and is handled by its own matching
 * method. Each byte[] or string overload wraps the buffer-object overload, and every step stops at
 * the first error code that isn't TDR_NO_ERROR.
 */
using System;

namespace RESINFO
{
    ///<summary>
    ///CTORInfo ResActiveSkillData.
    ///</summary> 
    public class ResActiveSkillData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load turns every incoming
        /// cutVer into 1: for example 0 becomes 1, 5 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// pack, unpack, load and visualize all handle these fields in declaration order, so
        /// adding, removing or moving a field needs the same change in each of them, or the stream
        /// stops lining up.
        /// </summary>
        public Int32 iSkillID;
        public Int32 iNextSkillID;
        public Int32 iNextSkillDelay;
        public Int32 iSkillLevel;
        public UInt32 dwSkillType;
        public Int32 iCoolDownMS;
        public Int32 iDelayInMs;
        public Int32 iOverTimeMs;
        public Int32 iRadius;
        public Int32 iDamage;
        public Int32 iDamagePercent;
        public Int32 iDamageInterval;
        public UInt32 dwBuffID;
        public Int32 iStatusIndex;
        /// <summary>
        /// This is a 128-byte zero-terminated string. pack refuses it when 128 or more bytes come
        /// before the terminator, and unpack checks an incoming length against this array's length.
        /// </summary>
        public byte[] szPrefeb;
        public Int32 iMagicCost;
        /// <summary>
        /// This is a single byte: it is written and read as UInt8 and printed as two hex digits.
        /// </summary>
        public byte bAttachToCaster;
        public byte[] szCastAnimation;
        public Int32 iCastAnimationTimeMs;
        /// <summary>
        /// The serializers loop over a literal 4 rather than ExtParam.Length, so this array must
        /// keep at least four elements.
        /// </summary>
        public Int32[] ExtParam;
        /// <summary>
        /// This nested record is always handled after every other field, and it receives the same
        /// cutVer.
        /// </summary>
        public ResBulletData stBullet;

        /// <summary>
        /// [Construct].
        /// </summary>
        public ResActiveSkillData()
        {
           // The sizes here match the literals 128 and 4 used in pack, load and visualize. unpack
           // measures incoming strings against these arrays' actual lengths.
           this.szPrefeb = new byte[128];
           this.szCastAnimation = new byte[128];
           this.ExtParam = new Int32[4];
           this.stBullet = new ResBulletData();
        }

        /// <summary>
        /// This returns success and changes no field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// [Pack].
        /// </summary> 
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                   ref byte[] buffer, 
                   int size,
                   ref int usedSize,
                   uint cutVer)
        {
            // usedSize is cleared first, so a caller sees 0 both for rejected parameters and for a
            // pack that fails.
            usedSize = 0;
            // A null or empty array is rejected, and so is a size larger than the array, before
            // any buffer object is made.
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize are only updated after a full successful pack. On any error,
                // usedSize stays 0.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// [Pack].
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
           tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

           // A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION.
           if ((0 == cutVer) || (CURRVERSION < cutVer))
           {
               cutVer = CURRVERSION;
           }

           if (BASEVERSION > cutVer)
           {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_CUT_VERSION;
           }

           // The first write that fails ends the pack and returns its error code. Bytes already
           // written stay in destBuf.
           ret = destBuf.writeInt32( iSkillID );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iNextSkillID );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iNextSkillDelay );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iSkillLevel );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeUInt32( dwSkillType );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iCoolDownMS );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iDelayInMs );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iOverTimeMs );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iRadius );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iDamage );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iDamagePercent );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iDamageInterval );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeUInt32( dwBuffID );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeInt32( iStatusIndex );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           int iVariableBegin;


            // Four bytes are reserved here as a placeholder for the string's length.
            // iVariableBegin marks where the string bytes themselves start.
            ret = destBuf.reserve(sizeof(UInt32));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            iVariableBegin = destBuf.getUsedSize();

            {
                // An iLen of 128 or more is refused with TDR_ERR_SMALL_TO, so the string plus its
                // terminator never takes more than 128 bytes in the stream.
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPrefeb);

                if (iLen >= 128)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_TO;
                }

                // Only the iLen bytes before the terminator are written. The zero that follows is
                // added by a separate write.
                ret = destBuf.writeCString(szPrefeb, iLen);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // This explicit zero terminator is what the length prefix counts and what unpack
                // later requires as the last byte.
                ret = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            // The length covers the string bytes plus the terminator. For example, "abc" gives
            // iLen 3, four bytes are written, and 4 is stored at iVariableBegin - 4, which is the
            // reserved placeholder.
            int iSizeSzPrefeb = destBuf.getUsedSize() - iVariableBegin;
            ret = destBuf.writeUInt32((UInt32)(iSizeSzPrefeb), iVariableBegin- sizeof(UInt32));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

           ret = destBuf.writeInt32( iMagicCost );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           ret = destBuf.writeUInt8( bAttachToCaster );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;



            // szCastAnimation uses the same scheme: it reserves a 4-byte length, writes at most
            // 127 string bytes plus a zero, then back-fills the length.
            ret = destBuf.reserve(sizeof(UInt32));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;


            iVariableBegin = destBuf.getUsedSize();

            {
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCastAnimation);

                if (iLen >= 128)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_TO;
                }

                ret = destBuf.writeCString(szCastAnimation, iLen);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                ret = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            // The size is measured from the used-size difference, so it equals iLen + 1 and is
            // written into the placeholder reserved just above.
            int iSizeSzCastAnimation = destBuf.getUsedSize() - iVariableBegin;
            ret = destBuf.writeUInt32((UInt32)(iSizeSzCastAnimation), iVariableBegin- sizeof(UInt32));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

           ret = destBuf.writeInt32( iCastAnimationTimeMs );
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

           // Exactly four Int32 values are written whatever ExtParam.Length is.
           for (int i = 0; i < 4; i++)
           {
               ret = destBuf.writeInt32( ExtParam[i] );
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                   return ret;

           }

           // stBullet is packed into the same destBuf right after ExtParam, with the already
           // clamped cutVer.
           ret = this.stBullet.pack(ref destBuf, cutVer);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               return ret;

            return ret;
        }
        /// <summary>
        /// [Unpack].
        /// </summary> 
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                   ref byte[] buffer, 
                   int size,
                   ref int usedSize,
                   uint cutVer)
        {
            // As in pack, a null, empty or too-short array is rejected before reading begins.
            usedSize = 0;
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is taken from srcBuf whatever unpack returned, so after an error it shows
            // how many bytes were consumed before the failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// [Unpack].
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
           tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

           // The clamp is the same as in pack, so data packed with a given cutVer is read with the
           // same effective version.
           if ((0 == cutVer) || (CURRVERSION < cutVer))
           {
               cutVer = CURRVERSION;
           }

           if (BASEVERSION > cutVer)
           {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_CUT_VERSION;
           }

           // Fields are read in exactly the order pack wrote them, and the first failed read
           // returns its error. Fields read before that point keep their new values.
           ret = srcBuf.readInt32(ref iSkillID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iNextSkillID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iNextSkillDelay);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iSkillLevel);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readUInt32(ref dwSkillType);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iCoolDownMS);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDelayInMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iOverTimeMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iRadius);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamage);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamagePercent);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamageInterval);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readUInt32(ref dwBuffID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iStatusIndex);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           // This reads the 4-byte length that pack back-filled for szPrefeb.
           UInt32 udPrefebLen = 0;
            ret = srcBuf.readUInt32(ref udPrefebLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The length must fit in the bytes left in srcBuf, or the result is
            // TDR_ERR_SMALL_BUFFER.
            if (udPrefebLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
            } 

            // It must also fit in szPrefeb (128 bytes as constructed), or the result is
            // TDR_ERR_SMALL_TO.
            if (udPrefebLen > szPrefeb.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_TO;
            }

            // A length of 0 leaves no room for the terminator, so it is rejected before reading.
            if (1 > udPrefebLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRINGS_NOT_ENOUGH_SPACE_FOR_ZERO_TERMINATED;
            }

            // udPrefebLen bytes are read into szPrefeb. For the earlier example this is 4 bytes:
            // "abc" plus its zero.
            ret = srcBuf.readCString(ref szPrefeb, (int)udPrefebLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last byte counted by the length must be zero. The length is at least 1 here, so
            // udPrefebLen - 1 doesn't wrap.
            if (0 != szPrefeb[udPrefebLen - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ZERO_TERMINATED;
            }

            int iStrlenPrefeb;
            // The string must also contain no earlier zero. For example, a length of 4 with bytes
            // "a", 0, "b", 0 gives cstrlen 1, so 1 + 1 = 2, which differs from 4 and is rejected
            // as TDR_ERR_NOT_ZERO_TERMINATED.
            iStrlenPrefeb = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPrefeb) + 1;

            if (udPrefebLen != (UInt32)(iStrlenPrefeb))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ZERO_TERMINATED;
            }

           ret = srcBuf.readInt32(ref iMagicCost);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readUInt8(ref bAttachToCaster);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           // szCastAnimation goes through the same checks in the same order: its length must fit
           // the remaining bytes and the 128-byte array, must be at least 1, must end in a zero,
           // and must have no earlier zero.
           UInt32 udCastAnimationLen = 0;
            ret = srcBuf.readUInt32(ref udCastAnimationLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (udCastAnimationLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_BUFFER;
            } 

            if (udCastAnimationLen > szCastAnimation.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_TO;
            }

            if (1 > udCastAnimationLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRINGS_NOT_ENOUGH_SPACE_FOR_ZERO_TERMINATED;
            }

            // Exactly udCastAnimationLen bytes are read, so srcBuf ends up right at
            // iCastAnimationTimeMs.
            ret = srcBuf.readCString(ref szCastAnimation, (int)udCastAnimationLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szCastAnimation[udCastAnimationLen - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ZERO_TERMINATED;
            }

            int iStrlenSzCastAnimation;
            iStrlenSzCastAnimation = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCastAnimation) + 1;

            // For a stream written by pack, the prefix always equals cstrlen + 1, because pack
            // wrote exactly iLen bytes followed by one zero.
            if (udCastAnimationLen != (UInt32)(iStrlenSzCastAnimation))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ZERO_TERMINATED;
            }

           ret = srcBuf.readInt32(ref iCastAnimationTimeMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           // Four Int32 values are read into ExtParam[0] to ExtParam[3], which relies on the array
           // having at least four elements.
           for (int i = 0; i < 4; i++)
           {
               ret = srcBuf.readInt32(ref ExtParam[i] );
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

           }

           // stBullet reads the rest of the same srcBuf with the clamped cutVer, and its error, if
           // any, is returned unchanged.
           ret = this.stBullet.unpack(ref srcBuf, cutVer);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

            return ret;
        }

        /// <summary>
        /// [Load].
        /// </summary> 
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                   ref byte[] buffer, 
                   int size,
                   ref int usedSize,
                   uint cutVer)
        {
            // This has the same parameter checks as the unpack wrapper, and usedSize is likewise
            // reported whatever load returns.
            usedSize = 0;
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// [Load].
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
           // The endian setting of srcBuf is switched off before any read. The same srcBuf is
           // passed on to stBullet.load, so the nested record is read with that setting in place.
           srcBuf.disableEndian();

           tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

           // The same cutVer clamp is applied as in pack and unpack.
           if ((0 == cutVer) || (CURRVERSION < cutVer))
           {
               cutVer = CURRVERSION;
           }

           if (BASEVERSION > cutVer)
           {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_CUT_VERSION;
           }

           // The fixed-size fields come in the same order as in unpack, read one by one with the
           // first error returned.
           ret = srcBuf.readInt32(ref iSkillID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iNextSkillID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iNextSkillDelay);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iSkillLevel);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readUInt32(ref dwSkillType);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iCoolDownMS);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDelayInMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iOverTimeMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iRadius);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamage);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamagePercent);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iDamageInterval);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readUInt32(ref dwBuffID);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           ret = srcBuf.readInt32(ref iStatusIndex);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

            // Unlike unpack, load reads szPrefeb as a fixed 128-byte block, with no length prefix
            // and none of the terminator checks. The layout load expects therefore differs from
            // the one pack writes.
            int iLenSzPrefeb = 128;
            ret = srcBuf.readCString(ref szPrefeb, iLenSzPrefeb);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

           ret = srcBuf.readInt32(ref iMagicCost);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           // bAttachToCaster is read as one byte directly after iMagicCost, as in unpack.
           ret = srcBuf.readUInt8(ref bAttachToCaster);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

            // szCastAnimation is also read as a fixed 128-byte block, with no length prefix.
            int iLenSzCastAnimation = 128;
            ret = srcBuf.readCString(ref szCastAnimation, iLenSzCastAnimation);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

           ret = srcBuf.readInt32(ref iCastAnimationTimeMs);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

           // The four ExtParam values follow iCastAnimationTimeMs, as in the other layouts.
           for (int i = 0; i < 4; i++)
           {
               ret = srcBuf.readInt32(ref ExtParam[i] );
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

           }

           // The nested record is read with its own load method from the same srcBuf.
           ret = this.stBullet.load(ref srcBuf, cutVer);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
           {
               return ret;
           }

            return ret;
        }

        /// <summary>
        /// [Visualize].
        /// </summary> 
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call. buffer receives whatever text was
            // produced, even when an error ends the dump early.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf,  indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// [Visualize].
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
           tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

           // i is used only by the ExtParam loop further down.
           int i = 0;

               // Each numeric field is printed with its bracketed name through printVariable using
               // "{0:d}", and the first error stops the dump.
               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillID]", "{0:d}", (Int32)iSkillID);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextSkillID]", "{0:d}", (Int32)iNextSkillID);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextSkillDelay]", "{0:d}", (Int32)iNextSkillDelay);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillLevel]", "{0:d}", (Int32)iSkillLevel);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillType]", "{0:d}", (UInt32)dwSkillType);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoolDownMS]", "{0:d}", (Int32)iCoolDownMS);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDelayInMs]", "{0:d}", (Int32)iDelayInMs);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOverTimeMs]", "{0:d}", (Int32)iOverTimeMs);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRadius]", "{0:d}", (Int32)iRadius);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamage]", "{0:d}", (Int32)iDamage);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamagePercent]", "{0:d}", (Int32)iDamagePercent);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageInterval]", "{0:d}", (Int32)iDamageInterval);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffID]", "{0:d}", (UInt32)dwBuffID);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStatusIndex]", "{0:d}", (Int32)iStatusIndex);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }


                // printString is given the whole byte array rather than a length. How much of it
                // is printed is up to TdrBufUtil.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefeb]", szPrefeb);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }


               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCost]", "{0:d}", (Int32)iMagicCost);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               // This byte is formatted as two hex digits, so a value of 1 prints as 0x01.
               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttachToCaster]", "0x{0:x2}", (byte)bAttachToCaster);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }


                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCastAnimation]", szCastAnimation);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCastAnimationTimeMs]", "{0:d}", (Int32)iCastAnimationTimeMs);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               // printArray writes the ExtParam header with a count of 4. The four values are then
               // appended with sprintf, and a single separator comes after the last one.
               ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ExtParam]", 4);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               // The loop reuses i, and like the serializers it assumes four elements.
               for (i=0; i < 4; i++)
               {
                   ret = destBuf.sprintf("{0:d}", (Int32)ExtParam[i] );
                   if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                   {
                       return ret;
                   }

               }

               // This separator ends the ExtParam entry before the nested record's header.
               ret = destBuf.sprintf("{0}", separator);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               // This prints the header for stBullet. The true argument is passed through to
               // printVariable in place of a value.
               ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBullet]", true);
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }

               // A negative indent is passed to stBullet unchanged. An indent of 0 or more is
               // increased by one so the nested fields print one level deeper: for example, 2
               // becomes 3.
               if (0 > indent)
               {
                   ret = this.stBullet.visualize( ref destBuf, indent, separator);
               }
               else
               {
                   ret = this.stBullet.visualize(ref destBuf, indent+1, separator);
               }
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
               {
                   return ret;
               }


            return ret;
        }

        ///<summary>
        /// getSizeof a ResActiveSkillData from sizeInfo.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
             // An empty array, or a size larger than the array, is rejected before the reading
             // overload is called.
             if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
             {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
             }
             tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
             tsf4g_tdr_csharp.TdrError.ErrorType ret;
             // The result of the overload below is returned unchanged, so for any valid input this
             // also comes out as TDR_ERR_CAN_NOT_GET_VARIABLE_SIZE_INFO.
             ret = this.getSizeInfo(srcBuf, ref sizeInfo);

             return ret;
        }

        ///<summary>
        /// getSizeof a ResActiveSkillData from sizeInfo.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            // This always returns TDR_ERR_CAN_NOT_GET_VARIABLE_SIZE_INFO. It reads nothing from
            // srcBuf and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_VARIABLE_SIZE_INFO;
        }

    }
}
