/*
 * Holds one level's configuration record as plain public fields: numbers, fixed-length byte
 * buffers, small numeric arrays and nested record arrays. It is serialized through the tsf4g TDR
 * library. The constructor allocates every array field and fills each record array with fresh
 * instances, so a new object has no null arrays or null elements. Packing into a raw byte array
 * first checks the buffer, then wraps it in a TdrWriteBuf and hands off to the pack overload that
 * takes that writer.
 */
namespace RESINFO
{
public partial class ResLevelConfig : tsf4g_csharp_interface
{
	public ushort wArea;
	public ushort wLevel;
	public ushort wSceneTileIndex;
	public ushort wMonstDataLevel;
	/// <summary>
	/// Fixed-length byte buffer that the constructor allocates at 32 bytes; the other sz fields
	/// follow the same pattern with lengths of 32, 64 or 128.
	/// </summary>
	public byte[] szBGM;
	public byte[] szSceneName;
	public byte[] szDisplayName;
	public ushort wGameMode;
	public byte[] szTutorial;
	public ushort[] TowerInfo;
	public uint dwStartCoin;
	public byte[] szGuardingMesh;
	public float fScale;
	public ushort wStartLuoboHp;
	public uint dwClearBaseScore;
	public uint dwBaseExp;
	public uint dwFailExp;
	public byte bRandomTower;
	public uint dwRandomTowerCost;
	public uint dwMaxTime;
	public byte[] szBossIcon;
	public uint dwMonsterHpAddition;
	public uint dwMonsterAtkAddition;
	public uint[] ItemHpAddition;
	public uint dwPathLength;
	public uint dwFortBaseScore;
	public uint dwFortScoreDecRate;
	public ushort wTipTowerID;
	public ushort wNewTowerId;
	public byte[] szLevelTarget;
	public ushort wTreasurePrefabIndex;
	public byte bIsHaveHero;
	public int iEvaluateParam2;
	public int iEvaluateParam3;
	public ResLevelDifficultyConfig[] astDifficultyCfg;
	public byte bInnerBuyCount;
	public BtlInnerBuyInfo[] astInnerBuyInfo;
	public uint dwDropMpRate;
	public uint dwDropMpMax;
	public ushort wClearBlockAwardType;
	public byte bHeroSkillCanUseNum;
	public byte bHeroCanUseFever;
	public byte bHeroCanUseFriend;
	public byte bHeroCanDrag;
	public byte bHeroCanCharge;
	public byte bAdviceMinLevel;
	public byte bAdviceMaxLevel;
	public ushort wMinPlayerLv;
	public byte[] szSuccessVideo;
	public ushort wNewNeutralHouseId;
	public byte bUseChoosedTower;
	public byte bIsPureMode;
	public int iDifficultyLevel;
	public byte bIsSmall;
	public int iCopyDifficulty;
	public int iHeroExp;
	public int iMonsterCount;
	public ForgeMonsterConfig[] astMonsterList;
	public ushort wBeforeCheck;
	public ushort wAfterCheck;
	public ushort wEnergyConsumption;
	public int iClearExperience;
	public int iClearGold;
	public int iChallengesNumber;
	public byte[] szAccordingDrop;
	public ushort wWipeItemId;
	public byte[] szChapterName;
	public ushort wHeartMonsterID;
	public ushort wWallMonsterID;
	public byte[] szConversationBegin;
	public int iConversationDelay;
	public byte[] szConversationOver;
	public int iBsDelay;
	public int iCdDelay;
	public int iCmDelay;
	public int iIsBoss;
	public byte bAssistInTowerNum;
	public AssistInTower[] astAssistInTowers;
	public ushort wFitFightScore;
	public ushort wFitFightScoreRit;
	public uint dwMaxCoin;
	public byte bPathEffectNum;
	public uint[] EffectPaths;
	public byte[] szLevelIcon;

	public ResLevelConfig ()
	{
		this.szBGM = new byte[32];
		this.szSceneName = new byte[32];
		this.szDisplayName = new byte[32];
		this.szTutorial = new byte[32];
		this.TowerInfo = new ushort[8];
		this.szGuardingMesh = new byte[32];
		this.szBossIcon = new byte[32];
		this.ItemHpAddition = new uint[3];
		this.szLevelTarget = new byte[128];
		this.astDifficultyCfg = new ResLevelDifficultyConfig[3];
		// Each slot gets its own instance, so code can write into astDifficultyCfg[i] without a
		// null check; the loops below do the same for the other record arrays with 3 or 5 slots.
		for(int i=0;i<3;i++){
			this.astDifficultyCfg[i] = new ResLevelDifficultyConfig();
		}
		this.astInnerBuyInfo = new BtlInnerBuyInfo[3];
		for(int i=0;i<3;i++){
			this.astInnerBuyInfo[i] = new BtlInnerBuyInfo();
		}
		this.szSuccessVideo = new byte[64];
		this.astMonsterList = new ForgeMonsterConfig[5];
		for(int i=0;i<5;i++){
			this.astMonsterList[i] = new ForgeMonsterConfig();
		}
		this.szAccordingDrop = new byte[64];
		this.szChapterName = new byte[128];
		this.szConversationBegin = new byte[64];
		this.szConversationOver = new byte[64];
		this.astAssistInTowers = new AssistInTower[5];
		for(int i=0;i<5;i++){
			this.astAssistInTowers[i] = new AssistInTower();
		}
		this.EffectPaths = new uint[5];
		this.szLevelIcon = new byte[128];
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
	{
		// No field is touched here, so this always reports TDR_NO_ERROR.
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		// Rejects a null or empty buffer, or a size larger than the buffer; for example, size 100
		// with a 64-byte buffer fails before anything is written.
		if(null==buffer || 0==buffer.GetLength(0) ||size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;

		// The writer is limited to the first size bytes of buffer, not its full length.
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		// buffer and usedSize are written back only on success; on any error the caller's values
		// stay as they were.
		if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize=destBuf.getUsedSize();
		}
		
		return iRet;
	}


}

}
