/*
 * Decodes one tower record of type ResTowerInfo from a TDR byte stream and renders it as readable
 * text. The byte-array load wraps the array in a TdrReadBuf and hands it to the stream load. The
 * stream load normalises the cut version, then reads every field in a fixed order straight into
 * the object's members, stopping at the first read that fails. Ten nested skill records are loaded
 * through their own load with the same cut version. The string visualize wraps a TdrVisualBuf
 * around the overload that writes into it, then returns the collected text together with that
 * overload's result.
 */
namespace RESINFO
{
    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        /**
         * @brief 使用字节流初始化
         * @param [in]:buffer 字节流
         * @param [in]:size 字节流大小
         * @param [out]:usedSize 使用字节数
         * @param [in]:cutVer 裁剪版本号
         * @return 0 成功
         * @return <0 失败 失败码 @see ::TdrErrorType
         **/
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer,int size,ref int usedSize, uint cutVer)
        
        {
        // Rejects a null or empty array, or a size larger than the array, before any reading
        // starts; in that case usedSize is left untouched. A size of 0 on a non-empty array passes
        // this check and is left to the reader to handle.
        if (null == buffer || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0))) 
            {
            // The fixed negative code marks failure as the header comment describes; no field of
            // the object has been changed yet at this point.
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
            }

        // The read buffer is bounded by size rather than by the array length, so bytes past size
        // are never consumed even when the array is longer.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf =  new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        // Delegates all decoding to the stream overload below; cutVer is passed through as given
        // and normalised there.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet =  load(ref srcBuf,cutVer);
        // usedSize is set even when iRet is an error, so the caller can see how many bytes were
        // consumed before the failing read.
        usedSize = srcBuf.getUsedSize();

        return iRet;
        }

        /**
         * @brief 使用字节流初始化
         * @param [in]srcBuf 字节流对象
         * @param [in]:cutVer 裁剪版本号，0 表示当前版本
         * @return 0 成功
         * @return <0 失败 失败码 @see ::TdrErrorType
         **/
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            
            // Turns off the reader's endian handling before the first read, so every integer and
            // float below is read under the same setting.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)0;

            // A cut version of 0, or one newer than this class knows, is treated as the current
            // version; for example, a caller passing 0 reads as if it had passed CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After clamping, a version older than BASEVERSION cannot be decoded and is refused
            // before any field is touched. No field in this method is skipped by version; cutVer
            // is only checked here and passed on to each skill's load.
            if (BASEVERSION > cutVer)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
            }

            // The reads below follow the record's byte layout exactly: reordering, removing or
            // changing the width of any read shifts every later field. Each failure returns at
            // once, so fields read so far keep their new values and the rest keep their old ones,
            // leaving the object partly loaded.
            iRet = srcBuf.readUInt16(ref this.wId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            {
                {
                    // Each string field has its own fixed bound passed to readCString: 64 for the
                    // name, 256 for the description, 32 for the big icon and prefab path, 64 for
                    // each voice and 128 for the type icon. These bounds are part of the layout
                    // and must match the data being read.
                    int iLen = 64;
                    // readCString fills the member through ref, so a successful read replaces
                    // szName in place.
                    iRet = srcBuf.readCString(ref this.szName, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 256;
                    iRet = srcBuf.readCString(ref this.szTowerDescription, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            // The dw fields are read as unsigned 32-bit values, while iCategory and the combat
            // stats below use readInt32 and so may come back negative; swapping the two kinds of
            // read changes how the same four bytes are interpreted.
            iRet = srcBuf.readUInt32(ref this.dwMaxLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwMaxHealth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwStartingStarLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwStartingStrengthLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwMaxStarLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwRank);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwPropertyType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // iCategory is the first signed field in the record, read between the unsigned
            // property type and the 16-bit wOpenForUse.
            iRet = srcBuf.readInt32(ref this.iCategory);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // wOpenForUse is a 16-bit read placed between 32-bit ones, so later fields do not fall
            // on four-byte boundaries relative to the record start.
            iRet = srcBuf.readUInt16(ref this.wOpenForUse);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            {
                {
                    int iLen = 32;
                    iRet = srcBuf.readCString(ref this.szIconBig, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 32;
                    iRet = srcBuf.readCString(ref this.szPrefabPath, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            iRet = srcBuf.readUInt32(ref this.dwWayToGetMask);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwMatID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwMatCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwCallCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBuildCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSellWorth);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // The alert and attack ranges are read as floats under the same endian setting as the
            // integers.
            iRet = srcBuf.readFloat(ref this.fAlertRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readFloat(ref this.fAttackRange);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStrength);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iAgility);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIntellect);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iHp);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iCureAddition);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iChaosAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlameAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIceAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPureAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonAttackPoint);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalPenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicPenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlamePenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIcePenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormPenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashPenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPurePenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonPenetration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iChaosPentration);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlameDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIceDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPureDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iChaosDefence);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalCrit);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicCrit);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToHuman);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToAngel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToDemon);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToElf);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToDragon);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToUndead);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToBird);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToGround);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDamageToElement);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBuffHit);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStunDefense);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSlowDefense);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSilenceDefense);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iConfusionDefense);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBanishDefense);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // fScale is the only float after the two ranges; it sits between the last defense stat
            // and the skill count.
            iRet = srcBuf.readFloat(ref this.fScale);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // wValidSkillCount is read here but does not limit the loop below.
            iRet = srcBuf.readUInt16(ref this.wValidSkillCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            {
                // Exactly ten skill records are always read, so astSkill must hold at least ten
                // entries or the indexing throws; for example, a wValidSkillCount of 3 still
                // consumes all ten records from the stream.
                for (int i = 0; i < 10; i++)
                {
                    // Each skill loads from the same buffer, advancing it, and receives the
                    // already-normalised cutVer; an error from skill i stops loading, leaving the
                    // skills after i and every later field unchanged.
                    iRet = this.astSkill[i].load(ref srcBuf, cutVer);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }
            // Reading resumes right after the tenth skill record, so where iAtkFilter starts
            // depends on how many bytes the skill loads consumed.
            iRet = srcBuf.readInt32(ref this.iAtkFilter);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            {
                {
                    // The five voice strings share the bound 64 and are read in order from one to
                    // five.
                    int iLen = 64;
                    iRet = srcBuf.readCString(ref this.szRoleVoice1, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 64;
                    iRet = srcBuf.readCString(ref this.szRoleVoice2, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 64;
                    iRet = srcBuf.readCString(ref this.szRoleVoice3, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 64;
                    iRet = srcBuf.readCString(ref this.szRoleVoice4, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            {
                {
                    int iLen = 64;
                    iRet = srcBuf.readCString(ref this.szRoleVoice5, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            // wSex and wFSMAI are both 16-bit reads placed between the voice strings and the type
            // icon.
            iRet = srcBuf.readUInt16(ref this.wSex);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wFSMAI);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            {
                {
                    // The type icon string has the largest bound after the description, 128.
                    int iLen = 128;
                    iRet = srcBuf.readCString(ref this.szTowerTypeIcon, iLen);
                    if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                    {
                        return iRet;
                    }
                }
            }

            // wArmyID is the last field of the record; anything after it in the buffer is not
            // consumed by this method.
            iRet = srcBuf.readUInt16(ref this.wArmyID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0 != iRet)
                return iRet;

            // Reaching this point means every read succeeded, so iRet holds the success value 0
            // from the last read.
            return iRet;
        }



        /**
         * @brief 序列化到可见字符流
         * @param [in/out] buffer 字符流
         * @param [in]:indent 缩进字符数目
         * @param [in]:separator 指定分隔符， 0为不指定
         * @return 0 成功
         * @return <0 失败 失败码 @see ::TdrErrorType
         **/
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is created on each call, so text from earlier calls is not
            // carried over.
            tsf4g_tdr_csharp.TdrVisualBuf vBuf =  new tsf4g_tdr_csharp.TdrVisualBuf();
            // The overload taking a TdrVisualBuf writes the text; indent and separator are passed
            // to it unchanged.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet =  visualize(ref vBuf, indent, separator);
            // buffer is replaced rather than appended to, and is assigned even when iRet reports
            // failure, so it may hold partial text.
            buffer = vBuf.getVisualBuf();
            return iRet;
        }
    }
}
