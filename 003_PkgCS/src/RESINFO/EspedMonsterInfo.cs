/*
 * Holds one record of 63 numeric fields and two 32-byte zero-terminated strings, and converts it
 * to and from three outside forms: a binary stream where each string carries a length prefix (pack
 * and unpack), a binary stream where each string is a fixed 32-byte block read with endian
 * conversion disabled (load), and indented text (visualize). Those four paths visit the fields in
 * one shared order, which is not their declaration order. Each path stops at the first call that
 * does not return TDR_NO_ERROR and hands that code back unchanged. Each byte-array or string
 * overload wraps its argument in a tsf4g buffer object and delegates to the buffer overload of the
 * same name.
 */
namespace RESINFO
{
	/// <summary>
	/// Each instance owns its two string arrays, szMeshName and szAI, which the serializing methods
	/// read or fill in place. Callers may set the public fields directly between calls. The only
	/// other state the methods use is the two static version constants.
	/// </summary>
	public class EspedMonsterInfo : tsf4g_csharp_interface
	{
	    /// <summary>
	    /// Allocates the two 32-byte string arrays that construct, pack, unpack, load and visualize
	    /// index into. The numeric fields keep the language default of zero until construct runs,
	    /// so fScale is 0 here rather than 1.
	    /// </summary>
	    public EspedMonsterInfo()
	    {
	        // 32 bytes hold at most 31 characters plus the zero that pack appends. Pack refuses a
	        // 32-character name, and unpack refuses a length prefix larger than this array.
	        szMeshName = new byte[32];
		    szAI = new byte[32];
	    }
	    
	    /// <summary>
	    /// Resets the numeric fields to their defaults and copies the text baseai into szAI. It
	    /// returns TDR_ERR_SIZE_TOO_BIG only if that text would not leave room for a terminator.
	    /// szMeshName is not touched, so a name set earlier survives a reset. It needs the arrays
	    /// from the constructor, since szAI.GetLength is called on the existing array.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        wLevel = 0;
	        iHp = 0;
	        nAttackPoint = 0;
	        nAttackInterval = 0;
	        iMonsterCategory = 0;
	        fAlertRange = 0;
	        fAttackRange = 0;
	        iChaosAttackPoint = 0;
	        iPhysicalAttackPoint = 0;
	        iMagicAttackPoint = 0;
	        iFlameAttackPoint = 0;
	        iIceAttackPoint = 0;
	        iStormAttackPoint = 0;
	        iFlashAttackPoint = 0;
	        iPureAttackPoint = 0;
	        iPoisonAttackPoint = 0;
	        iPhysicalPenetration = 0;
	        iMagicPenetration = 0;
	        iChaosPenetration = 0;
	        iFlamePenetration = 0;
	        iIcePenetration = 0;
	        iStormPenetration = 0;
	        iFlashPenetration = 0;
	        iPurePenetration = 0;
	        iPoisonPenetration = 0;
	        iPhysicalCrit = 0;
	        iMagicCrit = 0;
	        iPhysicalDefence = 0;
	        iMagicDefence = 0;
	        iFlameDefence = 0;
	        iIceDefence = 0;
	        iStormDefence = 0;
	        iFlashDefence = 0;
	        iPureDefence = 0;
	        iPoisonDefence = 0;
	        iChaosDefence = 0;
	        iBuffHit = 0;
	        iStunDefense = 0;
	        iSlowDefense = 0;
	        iSilenceDefense = 0;
	        iConfusionDefense = 0;
	        iBanishDefense = 0;
	        // fScale is the only numeric field whose default is not zero, so a freshly constructed
	        // record packs a scale of 1.
	        fScale = 1;
		{
			// Encodes the default AI name as ASCII so that it can be copied byte by byte into the
			// front of szAI.
			string r0i0 = "baseai";
			byte[] b0i0 = System.Text.Encoding.ASCII.GetBytes(r0i0);
		    // The limit is the array length minus one, which leaves room for a terminator: 31 for
		    // the 32-byte array. baseai is 6 bytes, so 6 > 31 is false and the copy runs. The
		    // early return would skip every assignment below it, leaving the skill and triple
		    // fields with their old values.
		    if (b0i0.GetLength(0) > (szAI.GetLength(0) - 1))
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_BIG;
	        }
		    else
		    {
			    // Only the first six bytes are written. The zero after them comes from what szAI
			    // already holds, which is all zeroes for an instance fresh from the constructor.
			    for (int i0i0 = 0; i0i0 < (int)b0i0.GetLength(0); i0i0++)
				szAI[i0i0] = b0i0[i0i0];
		    }
		}
	        // The ten skill slots, the three type, argument and probability triples, and iFSMAI
	        // all default to zero.
	        iSkill0 = 0;
	        iSkill1 = 0;
	        iSkill2 = 0;
	        iSkill3 = 0;
	        iSkill4 = 0;
	        iSkill5 = 0;
	        iSkill6 = 0;
	        iSkill7 = 0;
	        iSkill8 = 0;
	        iSkill9 = 0;
	        iType1 = 0;
	        iArgument1 = 0;
	        iProb1 = 0;
	        iType2 = 0;
	        iArgument2 = 0;
	        iProb2 = 0;
	        iType3 = 0;
	        iArgument3 = 0;
	        iProb3 = 0;
	        iFSMAI = 0;
	        // iRet is never reassigned in this method, so reaching this line always yields
	        // TDR_NO_ERROR.
	        return iRet;
	    }
	    
	    /// <summary>
	    /// Serializes into the caller's array using at most size bytes of it. A null or empty
	    /// array, or a size larger than the array, returns TDR_ERR_ARG_INVALID before anything is
	    /// written. cutVer is passed on unchanged to the buffer overload.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // The conditions are tested left to right, so a null buffer is caught before GetLength
	        // is called on it.
	        if (null == buffer || buffer.GetLength(0) == (int)0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID;
			}
			// The write buffer covers only the first size bytes of the caller's array, not the
			// whole array.
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			// If packing fails, neither buffer nor usedSize is changed. The caller therefore still
			// holds the old usedSize, which does not describe the partly written bytes.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// On success the caller's array reference is replaced with the write buffer's
				// begin array. usedSize receives the number of bytes written, which includes both
				// length prefixes and both terminators.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	        return iRet;
	    }
	    
	    /// <summary>
	    /// Writes every field in wire order: each scalar at its declared width, and each string as
	    /// a length prefix, then its bytes, then a zero. The first failing write or size check
	    /// returns its code, and destBuf keeps whatever was written before it.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	    {
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
		    // Normalizes the requested version: 0 means current, and any value above CURRVERSION
		    // is lowered to it. With both constants at 1, a cutVer of 0 and a cutVer of 9 both
		    // become 1.
		    if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			// A version still below BASEVERSION after that step is refused before any byte is
			// written.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_VERSION_NOT_MATCH_ERROR;
			}
	    	
		        // wLevel is written as an unsigned 16-bit value. The same write-then-check pattern
		        // repeats for every field, so a buffer that is too small stops at the first field
		        // that does not fit.
		        iRet = destBuf.writeUInt16(wLevel);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iHp);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // nAttackPoint and nAttackInterval are 16-bit. Every reader must use readInt16 for
		        // both, or each later field would be read two bytes out of place.
		        iRet = destBuf.writeInt16(nAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt16(nAttackInterval);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iMonsterCategory);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // Both ranges are written as floats, and unpack and load read them back with
		        // readFloat at the same positions.
		        iRet = destBuf.writeFloat(fAlertRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeFloat(fAttackRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // The attack group starts with Chaos, then Physical and Magic, then the elements.
		        // The penetration and defence groups below use different orders, so each group
		        // must be kept in step with unpack, load and visualize on its own, not copied from
		        // another group.
		        iRet = destBuf.writeInt32(iChaosAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPhysicalAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iMagicAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlameAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iIceAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iStormAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlashAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPureAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPoisonAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // Penetration order is Physical, Magic, Chaos, and then the elements from Flame to
		        // Poison.
		        iRet = destBuf.writeInt32(iPhysicalPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iMagicPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iChaosPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlamePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iIcePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iStormPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlashPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPurePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPoisonPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // Only physical and magic have a crit field, and they come after the whole
		        // penetration group.
		        iRet = destBuf.writeInt32(iPhysicalCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iMagicCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // The defence order puts Chaos last, after Poison, unlike the attack and
		        // penetration groups.
		        iRet = destBuf.writeInt32(iPhysicalDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iMagicDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlameDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iIceDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iStormDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iFlashDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPureDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iPoisonDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iChaosDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // iBuffHit sits between the elemental defences and the five status resistances.
		        iRet = destBuf.writeInt32(iBuffHit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // The status resistances are Stun, Slow, Silence, Confusion and Banish, in that
		        // order on every path.
		        iRet = destBuf.writeInt32(iStunDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSlowDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSilenceDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iConfusionDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iBanishDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// Space for the length prefix is reserved before the string so that it can be filled
			// in once the written length is known. iSizeInfoPos1 records where the prefix goes.
			// iOldUsedSize1, taken after the reserve, marks where the string bytes begin.
			int iSizeInfoPos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)tsf4g_tdr_csharp.TdrConstant.TDR_SIZEINFO_SIZE);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iOldUsedSize1 = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero, so anything after an embedded zero
			// in szMeshName is not written.
			int iArraySize0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName);
			// A length of 32 or more leaves no room for the terminator in a 32-byte field, so the
			// record is refused with TDR_ERR_SIZE_TOO_BIG, after the prefix space has already been
			// reserved. A 31-byte name passes and takes 32 bytes on the wire after its prefix.
			if (32 <= iArraySize0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_BIG;
			}
			iRet = destBuf.writeCString(szMeshName, (int)iArraySize0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is appended separately because writeCString is given only the counted
			// length.
			iRet = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix value is the string length plus the one terminator byte: a 6-byte name
			// such as baseai gives 7.
			int iTmpSize1 = destBuf.getUsedSize() - iOldUsedSize1;
			// Writes the length into the slot reserved at iSizeInfoPos1. unpack reads it back with
			// readUInt32 before the string bytes and checks it against the terminator.
			iRet = destBuf.writeUInt32((uint)iTmpSize1, iSizeInfoPos1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		        // fScale sits between the two strings on the wire, so its offset in the packed
		        // stream depends on the length of szMeshName.
		        iRet = destBuf.writeFloat(fScale);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// szAI uses the same layout as szMeshName: prefix, bytes, terminator. After construct
			// it packs as baseai with a prefix of 7.
			int iSizeInfoPos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)tsf4g_tdr_csharp.TdrConstant.TDR_SIZEINFO_SIZE);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iOldUsedSize1 = destBuf.getUsedSize();
			int iArraySize0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAI);
			if (32 <= iArraySize0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAI, (int)iArraySize0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTmpSize1 = destBuf.getUsedSize() - iOldUsedSize1;
			iRet = destBuf.writeUInt32((uint)iTmpSize1, iSizeInfoPos1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		        // Ten skill slots follow szAI as consecutive 32-bit integers, from iSkill0 to
		        // iSkill9.
		        iRet = destBuf.writeInt32(iSkill0);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill4);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill5);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill6);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill7);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill8);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iSkill9);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // Three triples follow, each written as type, then argument, then probability.
		        iRet = destBuf.writeInt32(iType1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iArgument1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iProb1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iType2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iArgument2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iProb2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iType3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iArgument3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = destBuf.writeInt32(iProb3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // iFSMAI is the last field. Apart from the two string lengths, every packed record
		        // therefore has the same size.
		        iRet = destBuf.writeInt32(iFSMAI);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		    // iRet holds the result of the last write, which the check above has already confirmed
		    // is TDR_NO_ERROR.
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Reads one record from the first size bytes of the caller's array, with the same argument
	    /// checks as the pack wrapper.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (null == buffer || buffer.GetLength(0) == (int)0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID;
			}
		    // The read buffer spans the first size bytes of buffer, so a record longer than size
		    // cannot be read in full.
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    // usedSize is set even when reading fails. It then gives the number of bytes consumed
		    // before the failing field, which helps locate a bad field.
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Reverses pack field by field, in the same order and at the same widths, overwriting this
	    /// instance's fields as it goes. If a field fails, the fields before it already hold new
	    /// values and the rest keep their old ones.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
		    // Same normalization as pack: 0, or any value above CURRVERSION, becomes CURRVERSION.
		    if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_VERSION_NOT_MATCH_ERROR;
			}
	    	
		        // readUInt16 fills wLevel through its ref argument. If the buffer is short, the
		        // error returned here leaves every later field untouched.
		        iRet = srcBuf.readUInt16(ref wLevel);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iHp);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt16(ref nAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt16(ref nAttackInterval);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMonsterCategory);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readFloat(ref fAlertRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readFloat(ref fAttackRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlameAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIceAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPureAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlamePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIcePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPurePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlameDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIceDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPureDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iBuffHit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStunDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSlowDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSilenceDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iConfusionDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iBanishDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// Reads the length prefix that pack filled in. It counts the string bytes plus the
			// terminator.
			uint iSizeInfo1 = (uint)0;
			iRet = srcBuf.readUInt32(ref iSizeInfo1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix may not claim more bytes than remain in the source, so a truncated stream
			// returns TDR_ERR_SRCBUF_NOT_ENOUGH.
			if ((int)iSizeInfo1 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH;
			}
			// A prefix larger than szMeshName's 32 bytes is refused before the copy.
			if ((int)iSizeInfo1 > szMeshName.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_BIG;
			}
			// A zero prefix is refused, because even an empty name carries its terminator and so
			// has a prefix of at least 1.
			if (1 > iSizeInfo1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_SMALL;
			}
			// Copies iSizeInfo1 bytes, terminator included, into the front of szMeshName.
			iRet = srcBuf.readCString(ref szMeshName, (int)iSizeInfo1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		    // The last byte read must be the terminator. A prefix of 7 over seven non-zero bytes
		    // is refused with TDR_ERR_MAX_INDICATOR_NOT_ZERO.
		    if (0 != szMeshName[(int)iSizeInfo1-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_INDICATOR_NOT_ZERO;
			}
			// The first zero must also be that last byte: the counted length plus the
			// null-indicator length has to equal the prefix. With a prefix of 7, the bytes a, b, a
			// zero and then four more bytes fail here, because the first zero ends the count after
			// 2.
			int iCheckLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName) + (int)tsf4g_tdr_csharp.TdrConstant.TDR_TYPE_NULLINDICATOR_LEN;
		    if (iSizeInfo1 != (uint)iCheckLen0) {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_INDICATOR_NOT_ZERO;
	        }
		}
		        // fScale is read only after the whole variable-length name, matching its place in
		        // pack.
		        iRet = srcBuf.readFloat(ref fScale);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// szAI is checked by the same rules as szMeshName: a readable prefix, enough bytes
			// left, no more than szAI's length, at least 1, and a single terminator in the last
			// position.
			uint iSizeInfo1 = (uint)0;
			iRet = srcBuf.readUInt32(ref iSizeInfo1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)iSizeInfo1 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH;
			}
			if ((int)iSizeInfo1 > szAI.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_BIG;
			}
			if (1 > iSizeInfo1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szAI, (int)iSizeInfo1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		    if (0 != szAI[(int)iSizeInfo1-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_INDICATOR_NOT_ZERO;
			}
			int iCheckLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAI) + (int)tsf4g_tdr_csharp.TdrConstant.TDR_TYPE_NULLINDICATOR_LEN;
		    if (iSizeInfo1 != (uint)iCheckLen0) {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_INDICATOR_NOT_ZERO;
	        }
		}
		        // The fixed-width tail, from iSkill0 to iFSMAI, follows the second string in the
		        // same order pack wrote it.
		        iRet = srcBuf.readInt32(ref iSkill0);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill4);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill5);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill6);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill7);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill8);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill9);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // Triple 1 is read as type, argument, probability, matching pack.
		        iRet = srcBuf.readInt32(ref iType1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iType2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iType3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        // iFSMAI closes the record. Any bytes after it belong to the caller, who can find
		        // where they start from usedSize.
		        iRet = srcBuf.readInt32(ref iFSMAI);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		    // Every read has succeeded. The wrapper reports the number of bytes consumed as
		    // usedSize.
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Same argument checks and usedSize reporting as the unpack wrapper, but it hands the
	    /// buffer to load, which expects fixed-width strings.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (null == buffer || buffer.GetLength(0) == (int)0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID;
			}
	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
	    }
	    
	    /// <summary>
	    /// Reads the same fields in the same order as unpack, but each string is a fixed 32-byte
	    /// block with no length prefix, so every record has the same size and offsets. Output from
	    /// pack, which carries prefixes, is not in this layout.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Called before any read, so every field in this pass, strings included, is read with
	        // endian conversion disabled on srcBuf.
	        srcBuf.disableEndian();
	        
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        // Same version normalization as pack and unpack.
	        if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_VERSION_NOT_MATCH_ERROR;
			}
	    	
		        // From wLevel to iBanishDefense the reads match unpack's widths and order exactly.
		        // Only the two string fields differ.
		        iRet = srcBuf.readUInt16(ref wLevel);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iHp);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt16(ref nAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt16(ref nAttackInterval);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMonsterCategory);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readFloat(ref fAlertRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readFloat(ref fAttackRange);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlameAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIceAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPureAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonAttackPoint);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlamePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIcePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPurePenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonPenetration);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicCrit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPhysicalDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iMagicDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlameDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iIceDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStormDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFlashDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPureDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iPoisonDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iChaosDefence);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iBuffHit);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iStunDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSlowDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSilenceDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iConfusionDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iBanishDefense);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// Reads szMeshName as a fixed 32-byte block. This method adds no prefix,
			// minimum-length or terminator checks of its own, so fScale always starts 32 bytes
			// after the name begins.
			int iArraySize0 = (int)32;
			iRet = srcBuf.readCString(ref szMeshName, iArraySize0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		        // Because the name block is fixed at 32 bytes, fScale sits at the same offset in
		        // every record of this layout.
		        iRet = srcBuf.readFloat(ref fScale);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		{
			// szAI is read the same way, as a 32-byte block with no prefix.
			int iArraySize0 = (int)32;
			iRet = srcBuf.readCString(ref szAI, iArraySize0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		        // The skill slots, the triples and iFSMAI follow in the same order as in unpack.
		        iRet = srcBuf.readInt32(ref iSkill0);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill4);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill5);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill6);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill7);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill8);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iSkill9);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iType1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb1);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iType2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb2);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iType3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iArgument3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iProb3);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		        iRet = srcBuf.readInt32(ref iFSMAI);
		
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
				return iRet;
		    }
		    // Returning here means every field, both fixed blocks included, was read without
		    // error.
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Renders the record as text into a new visual buffer and passes the resulting string back
	    /// through buffer.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	    	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	    	// buffer is assigned even when iRet reports an error, so the caller receives whatever
	    	// was printed before the failing field.
	    	buffer = destBuf.getVisualBuf();
	        return iRet;
	    }
	    
	    /// <summary>
	    /// Appends one entry per field, in wire order, through TdrBufUtil. indent and separator are
	    /// passed through unchanged, the label is the field name in square brackets, and the value
	    /// format depends on the type. The first failing print returns its code, and earlier
	    /// entries stay in destBuf.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        // Every integer field, including the unsigned wLevel and the two 16-bit fields, uses
	        // {0:d}.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAttackPoint]", "{0:d}", nAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAttackInterval]", "{0:d}", nAttackInterval);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCategory]", "{0:d}", iMonsterCategory);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        // Floats use {0:g}, the general numeric format, because the d format is valid only for
	        // integral types.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAlertRange]", "{0:g}", fAlertRange);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}", fAttackRange);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosAttackPoint]", "{0:d}", iChaosAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalAttackPoint]", "{0:d}", iPhysicalAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicAttackPoint]", "{0:d}", iMagicAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameAttackPoint]", "{0:d}", iFlameAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceAttackPoint]", "{0:d}", iIceAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormAttackPoint]", "{0:d}", iStormAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashAttackPoint]", "{0:d}", iFlashAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureAttackPoint]", "{0:d}", iPureAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonAttackPoint]", "{0:d}", iPoisonAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalPenetration]", "{0:d}", iPhysicalPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicPenetration]", "{0:d}", iMagicPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosPenetration]", "{0:d}", iChaosPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlamePenetration]", "{0:d}", iFlamePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcePenetration]", "{0:d}", iIcePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormPenetration]", "{0:d}", iStormPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashPenetration]", "{0:d}", iFlashPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurePenetration]", "{0:d}", iPurePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonPenetration]", "{0:d}", iPoisonPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalCrit]", "{0:d}", iPhysicalCrit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalDefence]", "{0:d}", iPhysicalDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicDefence]", "{0:d}", iMagicDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameDefence]", "{0:d}", iFlameDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceDefence]", "{0:d}", iIceDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormDefence]", "{0:d}", iStormDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashDefence]", "{0:d}", iFlashDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureDefence]", "{0:d}", iPureDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonDefence]", "{0:d}", iPoisonDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosDefence]", "{0:d}", iChaosDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffHit]", "{0:d}", iBuffHit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStunDefense]", "{0:d}", iStunDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlowDefense]", "{0:d}", iSlowDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilenceDefense]", "{0:d}", iSilenceDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConfusionDefense]", "{0:d}", iConfusionDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanishDefense]", "{0:d}", iBanishDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        // Strings go through printString with the raw byte array instead of a format string.
	        // szMeshName appears between iBanishDefense and fScale, as on the wire.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}", fScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        // szAI is printed after fScale, mirroring its position on the wire.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAI]", szAI);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill0]", "{0:d}", iSkill0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill1]", "{0:d}", iSkill1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill2]", "{0:d}", iSkill2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill3]", "{0:d}", iSkill3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill4]", "{0:d}", iSkill4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill5]", "{0:d}", iSkill5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill6]", "{0:d}", iSkill6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill7]", "{0:d}", iSkill7);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill8]", "{0:d}", iSkill8);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill9]", "{0:d}", iSkill9);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType1]", "{0:d}", iType1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument1]", "{0:d}", iArgument1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb1]", "{0:d}", iProb1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType2]", "{0:d}", iType2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument2]", "{0:d}", iArgument2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb2]", "{0:d}", iProb2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType3]", "{0:d}", iType3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument3]", "{0:d}", iArgument3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb3]", "{0:d}", iProb3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        // iFSMAI is printed last, so the text ends with the same field as the binary forms.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFSMAI]", "{0:d}", iFSMAI);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	        return iRet;
	    }
	    
	    /// <summary>
	    /// Wraps the first size bytes in a read buffer and passes it to the overload below. An
	    /// empty array, or a size beyond the array, returns TDR_ERR_ARG_INVALID.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if (buffer.GetLength(0) == (int)0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID;
			}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	    }
	    
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INAVALID_ERROR;
	    }
	    
	    /// <summary>
	    /// Mesh name as a zero-terminated byte string in a 32-byte array. Only the bytes before the
	    /// first zero are packed, and construct does not reset it.
	    /// </summary>
	    public byte[] szMeshName;
	    /// <summary>
	    /// Lowest version the read and write paths accept once cutVer has been normalized.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    /// <summary>
	    /// Highest version: a cutVer of 0, or any value above this one, is replaced by it. Both
	    /// constants are 1, so every call that passes the check runs at version 1.
	    /// </summary>
	    public static readonly uint CURRVERSION = 1;
	    /// <summary>
	    /// Unsigned 16-bit on every path: written with writeUInt16 and read with readUInt16.
	    /// </summary>
	    public ushort wLevel;
	    public int iHp;
	    /// <summary>
	    /// nAttackPoint and nAttackInterval are the only signed 16-bit fields. Apart from wLevel,
	    /// every other integer field is 32-bit.
	    /// </summary>
	    public short nAttackPoint;
	    public short nAttackInterval;
	    public int iMonsterCategory;
	    /// <summary>
	    /// fAlertRange, fAttackRange and fScale are the three float fields, written and read with
	    /// the float calls and printed with {0:g}.
	    /// </summary>
	    public float fAlertRange;
	    public float fAttackRange;
	    public int iChaosAttackPoint;
	    public int iPhysicalAttackPoint;
	    public int iMagicAttackPoint;
	    public int iFlameAttackPoint;
	    public int iIceAttackPoint;
	    public int iStormAttackPoint;
	    public int iFlashAttackPoint;
	    public int iPureAttackPoint;
	    public int iPoisonAttackPoint;
	    public int iPhysicalPenetration;
	    public int iMagicPenetration;
	    public int iChaosPenetration;
	    public int iFlamePenetration;
	    public int iIcePenetration;
	    public int iStormPenetration;
	    public int iFlashPenetration;
	    public int iPurePenetration;
	    public int iPoisonPenetration;
	    public int iPhysicalCrit;
	    public int iMagicCrit;
	    public int iPhysicalDefence;
	    public int iMagicDefence;
	    public int iFlameDefence;
	    public int iIceDefence;
	    public int iStormDefence;
	    public int iFlashDefence;
	    public int iPureDefence;
	    public int iPoisonDefence;
	    public int iChaosDefence;
	    public int iBuffHit;
	    public int iStunDefense;
	    public int iSlowDefense;
	    public int iSilenceDefense;
	    public int iConfusionDefense;
	    public int iBanishDefense;
	    /// <summary>
	    /// construct sets this to 1, unlike every other numeric field. The constructor alone leaves
	    /// it at 0.
	    /// </summary>
	    public float fScale;
	    /// <summary>
	    /// AI name buffer of 32 bytes. construct fills its front with baseai, and packing applies
	    /// the same 31-character limit as szMeshName.
	    /// </summary>
	    public byte[] szAI;
	    /// <summary>
	    /// First of ten consecutive skill slots, iSkill0 to iSkill9, kept in index order on every
	    /// path.
	    /// </summary>
	    public int iSkill0;
	    public int iSkill1;
	    public int iSkill2;
	    public int iSkill3;
	    public int iSkill4;
	    public int iSkill5;
	    public int iSkill6;
	    public int iSkill7;
	    public int iSkill8;
	    public int iSkill9;
	    /// <summary>
	    /// First of three type, argument, probability triples. The triples are numbered 1 to 3,
	    /// while the skills start at 0.
	    /// </summary>
	    public int iType1;
	    public int iArgument1;
	    public int iProb1;
	    public int iType2;
	    public int iArgument2;
	    public int iProb2;
	    public int iType3;
	    public int iArgument3;
	    public int iProb3;
	    public int iFSMAI;
	}
}
