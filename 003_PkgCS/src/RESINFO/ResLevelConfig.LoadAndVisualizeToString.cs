/*
 * Deserializes one ResLevelConfig record from a byte stream and renders it as text. The
 * array-based load checks its arguments, wraps the bytes in a TdrReadBuf, runs the stream-based
 * load, and reports through usedSize how many bytes were consumed. The stream-based load fills
 * every field in one fixed sequence. It reads scalars and fixed-size strings directly, and hands
 * the same reader to the nested entries of astDifficultyCfg, astInnerBuyInfo, astMonsterList and
 * astAssistInTowers so each continues from the shared position. The first read error stops the
 * sequence and is returned unchanged, while visualize builds a string by filling a TdrVisualBuf
 * through its other overload.
 */
namespace RESINFO
{
    public partial class ResLevelConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Array entry point. On success usedSize holds the reader's consumed count, so a caller
        /// holding several records back to back in one array can advance by that amount to reach
        /// the next one.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and any size larger than the array: a 100-byte array
            // with size 120 is refused, while size 80 on the same array passes. On this path
            // nothing is read and usedSize is left as the caller passed it.
            if (((null == buffer) 
                        || ((0 == buffer.GetLength(0)) 
                        || (size > buffer.GetLength(0)))))
            {
                // The same code is returned for all three argument problems, so a caller cannot
                // tell from it which check failed.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
    
            // The reader is given both the array and size, so it works with the caller's byte
            // count rather than the full array length.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            // cutVer is forwarded unchanged; the clamping to the supported version range happens
            // inside the stream overload.
            tsf4g_tdr_csharp.TdrError.ErrorType e = this.load(ref srcBuf, cutVer);
            // Assigned whatever load returned, so after a failed read usedSize reports how far the
            // reader got before the error rather than a full record size.
            usedSize = srcBuf.getUsedSize();
            return e;
        }
        
        /// <summary>
        /// Stream entry point that reads from the reader's current position and advances it. The
        /// order of the reads below is the wire layout: inserting, removing, reordering or changing
        /// the width of any read shifts every later field and breaks compatibility with existing
        /// data.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is made before any field is read, so every read in this method goes
            // through the reader after that setting is applied.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so callers can
            // pass 0 to ask for the newest layout.
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
    
            // After clamping, a cutVer below BASEVERSION is outside the supported range. The
            // method returns before touching the reader, so no bytes are consumed and no field
            // changes.
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_FOR_IGNORE;
            }
    
            // Each step reads one field into its member and returns the first non-success code as
            // is. Fields read before a failure keep their new values and later ones keep their old
            // ones, so a failed load can leave the object partly updated.
            ret = srcBuf.readUInt16(ref this.wArea);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wSceneTileIndex);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wMonstDataLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // Strings are read with a fixed byte budget. This one, like the other scene and asset
            // names, uses 32 bytes, the video, drop and conversation texts use 64, and the level
            // target, chapter name and level icon use 128. Changing a budget changes the record
            // layout.
            int szBGMbyteSize = 32;
            ret = srcBuf.readCString(ref this.szBGM, szBGMbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szSceneNamebyteSize = 32;
            ret = srcBuf.readCString(ref this.szSceneName, szSceneNamebyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szDisplayNamebyteSize = 32;
            ret = srcBuf.readCString(ref this.szDisplayName, szDisplayNamebyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wGameMode);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szTutorialbyteSize = 32;
            ret = srcBuf.readCString(ref this.szTutorial, szTutorialbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // TowerInfo is read as exactly 8 UInt16 values, 16 bytes, with no count taken from the
            // stream. The array must already have at least 8 slots, or the indexing throws instead
            // of returning an error code.
            for (int i = 0; (i < 8); i = (i + 1))
            {
                ret = srcBuf.readUInt16(ref this.TowerInfo[i]);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            // dwStartCoin is the first 32-bit field. From here the scalar reads mix 8-, 16- and
            // 32-bit widths, so each field must keep its read method or all following offsets
            // move.
            ret = srcBuf.readUInt32(ref this.dwStartCoin);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szGuardingMeshbyteSize = 32;
            ret = srcBuf.readCString(ref this.szGuardingMesh, szGuardingMeshbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // fScale is read with readFloat and is the only floating-point field in the record.
            ret = srcBuf.readFloat(ref this.fScale);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wStartLuoboHp);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwClearBaseScore);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwBaseExp);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwFailExp);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bRandomTower);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwRandomTowerCost);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwMaxTime);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szBossIconbyteSize = 32;
            ret = srcBuf.readCString(ref this.szBossIcon, szBossIconbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwMonsterHpAddition);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwMonsterAtkAddition);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // ItemHpAddition always takes 3 UInt32 values, 12 bytes, whatever the other fields
            // hold.
            for (int i = 0; (i < 3); i = (i + 1))
            {
                ret = srcBuf.readUInt32(ref this.ItemHpAddition[i]);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            ret = srcBuf.readUInt32(ref this.dwPathLength);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwFortBaseScore);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwFortScoreDecRate);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wTipTowerID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wNewTowerId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szLevelTargetbyteSize = 128;
            ret = srcBuf.readCString(ref this.szLevelTarget, szLevelTargetbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wTreasurePrefabIndex);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bIsHaveHero);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // iEvaluateParam2 and iEvaluateParam3 are signed 32-bit reads, unlike the unsigned dw
            // fields earlier in the record.
            ret = srcBuf.readInt32(ref this.iEvaluateParam2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iEvaluateParam3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // Each difficulty entry loads itself from the same reader with the clamped cutVer, so
            // the stream continues right after the previous entry. The three elements must exist
            // before this loop runs, since calling load on a null element throws.
            for (int i = 0; (i < 3); i = (i + 1))
            {
                ret = this.astDifficultyCfg[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            // bInnerBuyCount is read before the entries but does not bound the loop below. All 3
            // astInnerBuyInfo entries are read whatever its value, so a count of 1 still consumes
            // three entries from the stream.
            ret = srcBuf.readUInt8(ref this.bInnerBuyCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            for (int i = 0; (i < 3); i = (i + 1))
            {
                ret = this.astInnerBuyInfo[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            ret = srcBuf.readUInt32(ref this.dwDropMpRate);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwDropMpMax);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wClearBlockAwardType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // The hero flags that follow are single-byte reads in a fixed order; swapping two of
            // them would silently swap their values rather than fail.
            ret = srcBuf.readUInt8(ref this.bHeroSkillCanUseNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bHeroCanUseFever);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bHeroCanUseFriend);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bHeroCanDrag);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bHeroCanCharge);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bAdviceMinLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bAdviceMaxLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wMinPlayerLv);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szSuccessVideobyteSize = 64;
            ret = srcBuf.readCString(ref this.szSuccessVideo, szSuccessVideobyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wNewNeutralHouseId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bUseChoosedTower);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bIsPureMode);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iDifficultyLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt8(ref this.bIsSmall);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iCopyDifficulty);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iHeroExp);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // iMonsterCount is stored exactly as read, while astMonsterList still takes exactly 5
            // entries from the stream.
            ret = srcBuf.readInt32(ref this.iMonsterCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            for (int i = 0; (i < 5); i = (i + 1))
            {
                // Monster entries load in index order 0 to 4 through their own load with the
                // shared reader, and the first failing entry ends the whole record load.
                ret = this.astMonsterList[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            ret = srcBuf.readUInt16(ref this.wBeforeCheck);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wAfterCheck);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wEnergyConsumption);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iClearExperience);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iClearGold);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iChallengesNumber);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szAccordingDropbyteSize = 64;
            // szAccordingDrop uses a 64-byte budget, the same as the conversation texts read
            // further on.
            ret = srcBuf.readCString(ref this.szAccordingDrop, szAccordingDropbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wWipeItemId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szChapterNamebyteSize = 128;
            ret = srcBuf.readCString(ref this.szChapterName, szChapterNamebyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wHeartMonsterID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wWallMonsterID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szConversationBeginbyteSize = 64;
            ret = srcBuf.readCString(ref this.szConversationBegin, szConversationBeginbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iConversationDelay);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int szConversationOverbyteSize = 64;
            ret = srcBuf.readCString(ref this.szConversationOver, szConversationOverbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iBsDelay);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iCdDelay);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iCmDelay);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref this.iIsBoss);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // bAssistInTowerNum is a single byte, and the loop after it reads all 5
            // astAssistInTowers entries regardless of its value.
            ret = srcBuf.readUInt8(ref this.bAssistInTowerNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            for (int i = 0; (i < 5); i = (i + 1))
            {
                // As with the other nested arrays, these elements must already be allocated before
                // load is called on them.
                ret = this.astAssistInTowers[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            ret = srcBuf.readUInt16(ref this.wFitFightScore);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt16(ref this.wFitFightScoreRit);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            ret = srcBuf.readUInt32(ref this.dwMaxCoin);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // bPathEffectNum precedes EffectPaths, yet exactly 5 UInt32 values, 20 bytes, are
            // always read into EffectPaths.
            ret = srcBuf.readUInt8(ref this.bPathEffectNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            int effectIndex = 0;
            for (; (effectIndex < 5); effectIndex = (effectIndex + 1))
            {
                ret = srcBuf.readUInt32(ref this.EffectPaths[effectIndex]);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
                {
                    return ret;
                }
            }
    
            // szLevelIcon is the last field. Its 128-byte read ends the record and leaves the
            // reader positioned just after it, which is what a container reading several records
            // in a row relies on.
            int szLevelIconbyteSize = 128;
            ret = srcBuf.readCString(ref this.szLevelIcon, szLevelIconbyteSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
    
            // Reaching this point means every read succeeded, so ret is TDR_NO_ERROR.
            return ret;
        }
        
        /// <summary>
        /// Produces the text form of the record. It fills a fresh TdrVisualBuf through the overload
        /// that takes one, passing indent and separator through for layout, and returns the
        /// resulting text through buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visiualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType e = this.visualize(ref visiualBuf, indent, separator);
            // buffer is replaced even when e reports an error, so it may hold partial text;
            // callers should check e before relying on the string.
            buffer = visiualBuf.getVisualBuf();
            return e;
        }
    }
}
