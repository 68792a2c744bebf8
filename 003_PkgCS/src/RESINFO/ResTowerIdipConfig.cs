/*
 * Holds one record of seventeen numeric tower settings and converts it to and from binary through
 * the tsf4g TDR buffer types, plus a labelled text dump. Each byte-array entry point checks the
 * array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and passes it to the overload of
 * the same name that does the per-field work. pack writes the fields in one fixed order, and
 * unpack and load read them back in that same order, so the three sequences must stay identical.
 * load differs from unpack only in switching off the read buffer's endian handling first. Every
 * field step stops at the first non-success code and returns it unchanged.
 */
namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can serialise it through that interface
    /// without knowing the concrete record type.
    /// </summary>
    public class ResTowerIdipConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first as an unsigned 16-bit value. At each type's natural width, the offsets run
        /// 0 and 2 for the two ushort fields, then 4, 8 and 12 for the next three ints, then 16 and
        /// 20 for the two floats, then 24 through 60 for the last ten ints, so one record ends at
        /// byte 64.
        /// </summary>
        public ushort wTowerId;
        public ushort wTowerLevelInGame;
        public int iSvrTowerAtk;
        public int iSvrTowerMaxDamage;
        public int iSvrTowerMinCD;
        /// <summary>
        /// Floats are written with writeFloat and dumped with "{0:g}", unlike the integer fields,
        /// which use "{0:d}".
        /// </summary>
        public float fSvrTowerAtkPerSecond;
        public float fSvrTowerAtkSpeed;
        public int iSvrTowerAtkDis;
        public int iSvrTowerSkillType1;
        public int iSvrTowerSkillType2;
        public int iSvrTowerBuildCost;
        public int iSvrTowerUpgradeCost;
        public int iSvrTowerSellWorth;
        public int iSvrTowerBulletShootNum;
        public int iSvrTowerBulletSizeMax;
        public int iSvrTowerBulletAoeRange;
        public int iSvrTowerBulletThrowTimes;
        /// <summary>
        /// Version bounds used by the cutVer check. With both set to 1, a requested cutVer of 0 or
        /// 5 becomes 1 and passes, and 1 passes as given.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1U);
        public static readonly uint CURRVERSION = (uint)(1U);
        /// <summary>
        /// Leaves every field at its C# default of 0.
        /// </summary>
        public ResTowerIdipConfig() { }
        /// <summary>
        /// Returns success without touching any field, so a record keeps whatever values it already
        /// had.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Packs into a caller-supplied array: size is how many bytes of it may be used, and
        /// usedSize receives the bytes actually written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. A size smaller than
            // the array is allowed and limits the write to the first size bytes.
            if ((((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf_ = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            // All field writing happens in the TdrWriteBuf overload. This wrapper only adapts the
            // array form to it.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf_, cutVer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                // buffer and usedSize are only updated on success. After a failure the caller's
                // usedSize keeps its old value and must not be trusted as a length.
                buffer = destBuf_.getBeginPtr();
                usedSize = destBuf_.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields one after another into destBuf, starting at the buffer's current
        /// position, so several records can be packed back to back into one TdrWriteBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Treats 0 as "current version" and caps any higher request at CURRVERSION, so a
            // caller can't ask for a newer layout than this class knows.
            if (((0 == cutVer) || (ResTowerIdipConfig.CURRVERSION < cutVer)))
            {
                cutVer = ResTowerIdipConfig.CURRVERSION;
            }

            // Fails when cutVer is below BASEVERSION. Nothing has been written yet at this point,
            // so the buffer is left untouched.
            if ((ResTowerIdipConfig.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If a write fails, for example because the space limit is reached, the earlier fields
            // remain in the buffer and the error code from the buffer is returned as is.
            iRet = destBuf.writeUInt16(this.wTowerId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wTowerLevelInGame);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerAtk);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerMaxDamage);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerMinCD);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(this.fSvrTowerAtkPerSecond);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(this.fSvrTowerAtkSpeed);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerAtkDis);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerSkillType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerSkillType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerBuildCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerUpgradeCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerSellWorth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerBulletShootNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerBulletSizeMax);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerBulletAoeRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iSvrTowerBulletThrowTimes);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            // Reached only when every write succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
        }

        /// <summary>
        /// Reads one record from the first size bytes of buffer into this object's fields. usedSize
        /// reports how far the read got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same array checks as pack, applied before any field is changed.
            if ((((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf_ = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf_, cutVer);
            // Set even when unpack failed, so on error it shows how many bytes were consumed
            // before the failing field.
            usedSize = srcBuf_.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads straight into this object's fields. A failure part-way leaves the earlier fields
        /// overwritten and the later ones holding their previous values, so the object can be a mix
        /// of two records.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same cutVer normalisation as pack, so a cutVer that packs will also unpack.
            if (((0 == cutVer) || (ResTowerIdipConfig.CURRVERSION < cutVer)))
            {
                cutVer = ResTowerIdipConfig.CURRVERSION;
            }

            if ((ResTowerIdipConfig.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The read order and types here must mirror pack exactly. Swapping two entries in
            // either method shifts every later field's offset and silently corrupts the values.
            iRet = srcBuf.readUInt16(ref this.wTowerId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wTowerLevelInGame);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerAtk);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerMaxDamage);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerMinCD);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fSvrTowerAtkPerSecond);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fSvrTowerAtkSpeed);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerAtkDis);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSkillType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSkillType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBuildCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerUpgradeCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSellWorth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletShootNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletSizeMax);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletAoeRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletThrowTimes);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Byte-array form of load, with the same checks and usedSize reporting as the unpack
        /// wrapper.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf_ = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // Goes to the TdrReadBuf load overload, which differs from unpack in its endian
            // setting.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same field sequence as unpack, after turning off the read buffer's endian
        /// handling.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check and before any read, so every field below is read
            // with endian handling off.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) || (ResTowerIdipConfig.CURRVERSION < cutVer)))
            {
                cutVer = ResTowerIdipConfig.CURRVERSION;
            }

            if ((ResTowerIdipConfig.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The field order and types are repeated from unpack and must stay in step with pack
            // and unpack.
            iRet = srcBuf.readUInt16(ref this.wTowerId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wTowerLevelInGame);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerAtk);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerMaxDamage);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerMinCD);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fSvrTowerAtkPerSecond);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fSvrTowerAtkSpeed);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerAtkDis);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSkillType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSkillType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBuildCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerUpgradeCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerSellWorth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletShootNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletSizeMax);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletAoeRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iSvrTowerBulletThrowTimes);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a text dump in a fresh TdrVisualBuf and returns it through buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf_ = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf_, indent, separator);
            // Assigned whatever the result, so after a failure buffer holds the text written up to
            // the failing field.
            buffer = destBuf_.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Appends one labelled line per field, in the same order as the binary layout, using the
        /// given indent and separator for each line.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each label is the field name in square brackets. Integer fields use the "{0:d}"
            // format.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerId]", "{0:d}", this.wTowerId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerLevelInGame]", "{0:d}", this.wTowerLevelInGame);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerAtk]", "{0:d}", this.iSvrTowerAtk);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerMaxDamage]", "{0:d}", this.iSvrTowerMaxDamage);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerMinCD]", "{0:d}", this.iSvrTowerMinCD);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            // The float fields use "{0:g}", so a value such as 1.5 prints as 1.5 rather than with
            // a fixed number of decimals.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrTowerAtkPerSecond]", "{0:g}", this.fSvrTowerAtkPerSecond);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSvrTowerAtkSpeed]", "{0:g}", this.fSvrTowerAtkSpeed);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerAtkDis]", "{0:d}", this.iSvrTowerAtkDis);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerSkillType1]", "{0:d}", this.iSvrTowerSkillType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerSkillType2]", "{0:d}", this.iSvrTowerSkillType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerBuildCost]", "{0:d}", this.iSvrTowerBuildCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerUpgradeCost]", "{0:d}", this.iSvrTowerUpgradeCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerSellWorth]", "{0:d}", this.iSvrTowerSellWorth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerBulletShootNum]", "{0:d}", this.iSvrTowerBulletShootNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerBulletSizeMax]", "{0:d}", this.iSvrTowerBulletSizeMax);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerBulletAoeRange]", "{0:d}", this.iSvrTowerBulletAoeRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            // Last field of the dump. If every line succeeded, iRet is still TDR_NO_ERROR below.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSvrTowerBulletThrowTimes]", "{0:d}", this.iSvrTowerBulletThrowTimes);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Still applies the same array checks first, so a null or oversized request returns
        /// TDR_ERR_INVALID_BUFFER_PARAMETER instead of the size-info code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // sizeInfo is passed by ref but the overload below never writes it, so it keeps the
            // caller's value.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf_ = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf_, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and ignores srcBuf. This record defines no
        /// size-info value to read from a buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
