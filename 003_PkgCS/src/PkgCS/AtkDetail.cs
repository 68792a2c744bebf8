/*
 * Holds one flat record of twenty 32-bit integers and one byte, and moves it between that
 * in-memory form, a byte buffer and readable text. Each byte-array entry point checks its
 * arguments, wraps the array in a TDR read or write buffer and hands off to the overload taking
 * that buffer. That overload walks the fields in one fixed order and stops at the first error.
 * pack writes the fields, while unpack and load read them back into the same instance, so the
 * field order in all three must stay identical. The version constants only clamp the requested
 * version, and every field is handled at every accepted version.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Implements the library interface so generic TDR code can call construct, pack, unpack, load,
    /// visualize and getSizeInfo on it. All state lives in the public fields below, and each method
    /// reports its outcome through a TdrError.ErrorType value.
    /// </summary>
    public class AtkDetail: tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields from here down to bDetailType are serialized in exactly their declared order.
        /// With twenty Int32 values and one byte, a packed record spans 81 bytes if each writeInt32
        /// emits four. Reordering, inserting or retyping a field here without doing the same in
        /// pack, unpack, load and visualize changes the binary layout and the text dump.
        /// </summary>
        public int iAttackBattleAbt;
        public int iDefencerBattleAbt;
        public int iAbtScale;
        public int iAttackBattleStar;
        public int iDefencerBattleStar;
        public int iBattleStarAbtScale;
        public int iHeroHelpAbt;
        public int iCurLevelAntiHeroHelpAbt;
        public int iHeroHelpAbtScale;
        public int iPvpAddAbtScaleGroup_1;
        public int iPvpAddAbtScaleGroup_2;
        public int iTotalAbtScale;
        public int iBaseAtk;
        public int iBaseAtkPercent;
        public int iAmplifyDamage;
        public int iDefDamage;
        public int iTotalDamage;
        public int iPercentDamage;
        public int iBlockDamageScale;
        public int iSkillAbtScale;
        /// <summary>
        /// The only non-Int32 field: it travels as a single unsigned byte through writeUInt8 and
        /// readUInt8, and visualize prints it as two hex digits, so a value of 10 shows as 0x0a.
        /// </summary>
        public byte bDetailType;
        /// <summary>
        /// Leaves every field at the C# default of zero, and construct does not change that.
        /// </summary>
        public AtkDetail()
        {
        }
        /// <summary>
        /// Sets no field and always returns TDR_NO_ERROR, so calling it after creation or before
        /// pack leaves the record exactly as it was.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }
        /// <summary>
        /// Byte-array entry point for serialization. It rejects a null or empty array and a size
        /// larger than the array length. buffer and usedSize are overwritten only on success:
        /// buffer with the write buffer's begin pointer and usedSize with its used size. On any
        /// error the caller's values are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Only a size above the array length is rejected here; a size below it is accepted and
            // passed on to TdrWriteBuf with the array.
            if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // Delegates to the TdrWriteBuf overload so the field walk exists once for both entry
            // points.
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        /// <summary>
        /// Writes every field in declaration order and returns the first non-success code from the
        /// buffer. Earlier fields are already in destBuf when a later write fails, so a failed call
        /// can leave a partial record behind in it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps the requested version: 0 means current, and anything newer than CURRVERSION
            // is lowered to it. With both constants at 1, a cutVer of 0, 1 or 7 all become 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Rejects a clamped version older than BASEVERSION; with both constants at 1, cutVer
            // is exactly 1 at this point and passes.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USED_UNDEFINED_ENTRY_IN_WRONG_VERSION;
            }

            _error = destBuf.writeInt32((Int32)iAttackBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iDefencerBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iAttackBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iDefencerBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iBattleStarAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iCurLevelAntiHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iHeroHelpAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iPvpAddAbtScaleGroup_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iPvpAddAbtScaleGroup_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iTotalAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iBaseAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iBaseAtkPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iAmplifyDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iDefDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iTotalDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iPercentDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iBlockDamageScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = destBuf.writeInt32((Int32)iSkillAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            // The byte field comes last, after the twenty Int32 writes, and every reader must
            // consume it at the same position.
            _error = destBuf.writeUInt8((byte)bDetailType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            return _error;
        }

        /// <summary>
        /// Byte-array entry point for deserialization, with the same argument checks as pack.
        /// Unlike pack, usedSize is assigned from the read buffer whether unpacking succeeds or
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads straight into this instance's fields by reference, in the same order pack writes
        /// them. A read failure returns at once, so fields before the failing one already hold new
        /// values while the rest keep their old ones. Callers needing all-or-nothing behaviour must
        /// unpack into a fresh instance.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp and check as in pack, so every accepted cutVer is read with the single
            // current layout.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USED_UNDEFINED_ENTRY_IN_WRONG_VERSION;
            }

            _error = srcBuf.readInt32(ref iAttackBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefencerBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAttackBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefencerBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBattleStarAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iCurLevelAntiHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iHeroHelpAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPvpAddAbtScaleGroup_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPvpAddAbtScaleGroup_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iTotalAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBaseAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBaseAtkPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAmplifyDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iTotalDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPercentDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBlockDamageScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iSkillAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            // The trailing byte is read last. A buffer holding only the twenty integers fails
            // here, after all of them have already been stored in the fields.
            _error = srcBuf.readUInt8(ref bDetailType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            return _error;
        }

        /// <summary>
        /// Oldest and newest layout versions this type accepts. The pack, unpack and load overloads
        /// compare cutVer against them before touching any field.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Same argument checks and the same usedSize assignment as unpack's byte-array overload,
        /// but it routes to the load overload instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// Reads the same fields in the same order with the same version handling as unpack. The
        /// only difference is that it calls disableEndian on srcBuf first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check and every read, so the changed buffer setting
            // applies to all fields that follow.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USED_UNDEFINED_ENTRY_IN_WRONG_VERSION;
            }

            _error = srcBuf.readInt32(ref iAttackBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefencerBattleAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAttackBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefencerBattleStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBattleStarAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iCurLevelAntiHeroHelpAbt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iHeroHelpAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPvpAddAbtScaleGroup_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPvpAddAbtScaleGroup_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iTotalAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBaseAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBaseAtkPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iAmplifyDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iDefDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iTotalDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iPercentDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iBlockDamageScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readInt32(ref iSkillAbtScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = srcBuf.readUInt8(ref bDetailType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            return _error;
        }

        /// <summary>
        /// Builds the text into a fresh TdrVisualBuf and copies it out to buffer even when a field
        /// fails to print. On error, buffer holds whatever text was produced before the failing
        /// field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return _error;
        }

        /// <summary>
        /// Appends one bracket-labelled entry per field, in the same order as the binary layout,
        /// using indent and separator unchanged for every entry. Each integer uses the decimal
        /// format {0:d}, so -25 prints as -25, and printing stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iAttackBattleAbt]", "{0:d}"
                , (Int32)(iAttackBattleAbt));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iDefencerBattleAbt]", "{0:d}"
                , (Int32)(iDefencerBattleAbt));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iAbtScale]", "{0:d}"
                , (Int32)(iAbtScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iAttackBattleStar]", "{0:d}"
                , (Int32)(iAttackBattleStar));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iDefencerBattleStar]", "{0:d}"
                , (Int32)(iDefencerBattleStar));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iBattleStarAbtScale]", "{0:d}"
                , (Int32)(iBattleStarAbtScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iHeroHelpAbt]", "{0:d}"
                , (Int32)(iHeroHelpAbt));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iCurLevelAntiHeroHelpAbt]", "{0:d}"
                , (Int32)(iCurLevelAntiHeroHelpAbt));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iHeroHelpAbtScale]", "{0:d}"
                , (Int32)(iHeroHelpAbtScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iPvpAddAbtScaleGroup_1]", "{0:d}"
                , (Int32)(iPvpAddAbtScaleGroup_1));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iPvpAddAbtScaleGroup_2]", "{0:d}"
                , (Int32)(iPvpAddAbtScaleGroup_2));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iTotalAbtScale]", "{0:d}"
                , (Int32)(iTotalAbtScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iBaseAtk]", "{0:d}"
                , (Int32)(iBaseAtk));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iBaseAtkPercent]", "{0:d}"
                , (Int32)(iBaseAtkPercent));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iAmplifyDamage]", "{0:d}"
                , (Int32)(iAmplifyDamage));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iDefDamage]", "{0:d}"
                , (Int32)(iDefDamage));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iTotalDamage]", "{0:d}"
                , (Int32)(iTotalDamage));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iPercentDamage]", "{0:d}"
                , (Int32)(iPercentDamage));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iBlockDamageScale]", "{0:d}"
                , (Int32)(iBlockDamageScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[iSkillAbtScale]", "{0:d}"
                , (Int32)(iSkillAbtScale));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            // The byte is formatted with 0x{0:x2}, giving two lowercase hex digits: 255 prints as
            // 0xff and 3 as 0x03.
            _error = TdrBufUtil.printVariable(ref destBuf, (int)indent, separator, "[bDetailType]", "0x{0:x2}"
                , (byte)(bDetailType));
            if(TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;

            return _error;
        }

        /// <summary>
        /// Validates the array as the other entry points do, then defers to the TdrReadBuf
        /// overload. That overload returns TDR_ERR_USED_UNSUPPORTED_VERB unconditionally, so this
        /// method returns either TDR_ERR_INVALID_PARAMETER or that code and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
            return _error;
        }

        /// <summary>
        /// Returns TDR_ERR_USED_UNSUPPORTED_VERB without reading srcBuf or setting sizeInfo, so
        /// this type gives callers no size information from a buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_USED_UNSUPPORTED_VERB;
        }
    }

}
