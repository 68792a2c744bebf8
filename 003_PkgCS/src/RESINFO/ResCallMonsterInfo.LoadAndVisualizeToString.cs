/*
 * Reads one monster-call record from a byte buffer into this object's public fields, and renders
 * the object as a string. The array overload checks its arguments and wraps the bytes in a
 * TdrReadBuf. It then calls the TdrReadBuf overload, which reads the fields one after another in a
 * fixed order and stops at the first failed read. The string visualize builds a TdrVisualBuf,
 * passes it to the visualize overload that takes one, and returns that buffer's text. The
 * fixed-length byte arrays read as C strings must already be allocated, as the constructor does,
 * before load runs.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResCallMonsterInfo : tsf4g_csharp_interface
	{ 
		/// <summary>
		/// Returns the result of the TdrReadBuf overload and reports in usedSize how many bytes
		/// that read consumed. The caller passes size as the number of valid bytes at the start of
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			// A null or empty buffer, or a size larger than the array, is rejected before any
			// field is touched, and usedSize keeps its previous value in that case.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{ 
			    return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}

		    // Only the first size bytes of buffer are offered to the reader, so a record that runs
		    // past size makes one of the reads below fail.
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			// The array overload and this overload share the same read position through srcBuf,
			// which is why usedSize is taken from srcBuf after this call.
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		    // usedSize is set even when ret is an error, so the caller then sees how far reading
		    // got before it stopped.
		    usedSize = srcBuf.getUsedSize();

		    return ret;
		}

		/// <summary>
		/// Fills every field of this object from srcBuf, starting at its current read position, and
		/// returns TDR_NO_ERROR only when every read succeeded. On a failed read it returns that
		/// error at once: fields read before it keep their new values and later fields keep their
		/// old ones. The read order must match the order in which the record was written, because
		/// each value is taken from wherever the previous read stopped.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
		    // Called before the first read so that all the reads below use the setting it applies
		    // to srcBuf.
		    srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the newest layout, and a cutVer above CURRVERSION is capped to
			// it. For example, cutVer 0 becomes CURRVERSION and then passes the BASEVERSION check
			// below.
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
			    cutVer = CURRVERSION;
			}
			// A requested version older than BASEVERSION is refused before any byte is consumed.
			// After this check, cutVer does not change which fields are read, so every field below
			// is always read.
			if (BASEVERSION > cutVer) 
			{ 
			    return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			// The fixed-width numeric fields come first, and each is read into the field of
			// matching C# type: ushort with readUInt16, int with readInt32, float with readFloat.
			ret = srcBuf.readUInt16(ref this.wGroupId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iCallType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMonsterCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fAliveTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fReliveTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iRoadID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wEachGroupDelay);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wEachDelay);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fHpPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fPropertyPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Each string field is read into its existing byte array. The limit passed is the same
			// as the array length the constructor allocates, which is 64 here and for every string
			// field up to szBanishDefense.
			int szHpSize = 64;
			ret = srcBuf.readCString(ref this.szHp, szHpSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt16(ref this.nGetCoin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// bAttackBasePoint is a single byte, so it moves the read position by less than the
			// fields around it. The fields after it depend on this exact width.
			ret = srcBuf.readUInt8(ref this.bAttackBasePoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fAlertRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fAttackRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMonsterCategory);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szChaosAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szChaosAttackPoint, szChaosAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPhysicalAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szPhysicalAttackPoint, szPhysicalAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szMagicAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szMagicAttackPoint, szMagicAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlameAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szFlameAttackPoint, szFlameAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szIceAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szIceAttackPoint, szIceAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStormAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szStormAttackPoint, szStormAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlashAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szFlashAttackPoint, szFlashAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPureAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szPureAttackPoint, szPureAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPoisonAttackPointSize = 64;
			ret = srcBuf.readCString(ref this.szPoisonAttackPoint, szPoisonAttackPointSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPhysicalPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szPhysicalPenetration, szPhysicalPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szMagicPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szMagicPenetration, szMagicPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlamePenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szFlamePenetration, szFlamePenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szIcePenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szIcePenetration, szIcePenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStormPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szStormPenetration, szStormPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlashPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szFlashPenetration, szFlashPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPurePenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szPurePenetration, szPurePenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPoisonPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szPoisonPenetration, szPoisonPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szChaosPenetrationSize = 64;
			ret = srcBuf.readCString(ref this.szChaosPenetration, szChaosPenetrationSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPhysicalCritSize = 64;
			ret = srcBuf.readCString(ref this.szPhysicalCrit, szPhysicalCritSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szMagicCritSize = 64;
			ret = srcBuf.readCString(ref this.szMagicCrit, szMagicCritSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPhysicalDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szPhysicalDefence, szPhysicalDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szMagicDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szMagicDefence, szMagicDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlameDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szFlameDefence, szFlameDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szIceDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szIceDefence, szIceDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStormDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szStormDefence, szStormDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szFlashDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szFlashDefence, szFlashDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPureDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szPureDefence, szPureDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szPoisonDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szPoisonDefence, szPoisonDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szChaosDefenceSize = 64;
			ret = srcBuf.readCString(ref this.szChaosDefence, szChaosDefenceSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szBuffHitSize = 64;
			ret = srcBuf.readCString(ref this.szBuffHit, szBuffHitSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStunDefenseSize = 64;
			ret = srcBuf.readCString(ref this.szStunDefense, szStunDefenseSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szSlowDefenseSize = 64;
			ret = srcBuf.readCString(ref this.szSlowDefense, szSlowDefenseSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szSilenceDefenseSize = 64;
			ret = srcBuf.readCString(ref this.szSilenceDefense, szSilenceDefenseSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szConfusionDefenseSize = 64;
			ret = srcBuf.readCString(ref this.szConfusionDefense, szConfusionDefenseSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szBanishDefenseSize = 64;
			ret = srcBuf.readCString(ref this.szBanishDefense, szBanishDefenseSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The mesh, texture and icon names and szAI use a 32-byte limit, which matches their
			// 32-byte arrays rather than the 64 used above.
			int szMeshNameSize = 32;
			ret = srcBuf.readCString(ref this.szMeshName, szMeshNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szTextureNameSize = 32;
			ret = srcBuf.readCString(ref this.szTextureName, szTextureNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szIconNameSize = 32;
			ret = srcBuf.readCString(ref this.szIconName, szIconNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// fScale sits between the icon name and szAI in the stream, so it cannot be moved to
			// the other float fields without changing the record layout.
			ret = srcBuf.readFloat(ref this.fScale);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szAISize = 32;
			ret = srcBuf.readCString(ref this.szAI, szAISize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The seven skill ids are stored one after another as 32-bit integers, iSkill0 first.
			ret = srcBuf.readInt32(ref this.iSkill0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkill6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Three groups follow, each read in the order type, argument and then probability,
			// with group 1 first.
			ret = srcBuf.readInt32(ref this.iType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iArgument1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iProb1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iArgument2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iProb2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iArgument3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iProb3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iFSMAI);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The last two fields are 16-bit signed values. After them, srcBuf's position is at
			// the end of this record.
			ret = srcBuf.readInt16(ref this.nCallMonsterType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt16(ref this.nCallMonsterBorn);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Reached only when every read returned TDR_NO_ERROR, so ret is TDR_NO_ERROR here.
			return ret;
		}

		/// <summary>
		/// Produces the text form of this object in buffer, using indent and separator as given to
		/// the TdrVisualBuf overload.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{ 
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);

			// buffer is replaced with the visual buffer's text whatever ret is, so after an error
			// it holds whatever was written before the failure.
			buffer = visualBuf.getVisualBuf();

		    return ret;
		}
	}
}
