/*
 * Declares the fields of one monster-call record, allocates its fixed-length string buffers,
 * resets them to default values and writes the record into a caller's byte array. The numeric
 * fields use fixed-width C# types, and the string fields are byte arrays of a set length that the
 * load code reads into. construct must run after the constructor, because it writes into the
 * arrays the constructor creates. The array pack overload checks the caller's buffer and passes
 * it, wrapped in a TdrWriteBuf, to the pack overload that takes one.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResCallMonsterInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// The field order here matches the order in which load reads them from a buffer.
		/// </summary>
		public  ushort wGroupId ; 
		public  ushort wIndex ; 
		public  int iCallType ; 
		public  int iMonsterCnt ; 
		public  float fAliveTime ; 
		public  float fReliveTime ; 
		public  int iRoadID ; 
		public  ushort wEachGroupDelay ; 
		public  ushort wEachDelay ; 
		public  float fHpPercent ; 
		public  float fPropertyPercent ; 
		/// <summary>
		/// The byte[] fields hold text as bytes. Their lengths are set by the constructor, not
		/// here.
		/// </summary>
		public  byte[] szHp ; 
		public  float fStrength ; 
		public  float fSpeed ; 
		public  short nGetCoin ; 
		public  byte bAttackBasePoint ; 
		public  float fAlertRange ; 
		public  float fAttackRange ; 
		public  int iMonsterCategory ; 
		public  byte[] szChaosAttackPoint ; 
		public  byte[] szPhysicalAttackPoint ; 
		public  byte[] szMagicAttackPoint ; 
		public  byte[] szFlameAttackPoint ; 
		public  byte[] szIceAttackPoint ; 
		public  byte[] szStormAttackPoint ; 
		public  byte[] szFlashAttackPoint ; 
		public  byte[] szPureAttackPoint ; 
		public  byte[] szPoisonAttackPoint ; 
		public  byte[] szPhysicalPenetration ; 
		public  byte[] szMagicPenetration ; 
		public  byte[] szFlamePenetration ; 
		public  byte[] szIcePenetration ; 
		public  byte[] szStormPenetration ; 
		public  byte[] szFlashPenetration ; 
		public  byte[] szPurePenetration ; 
		public  byte[] szPoisonPenetration ; 
		public  byte[] szChaosPenetration ; 
		public  byte[] szPhysicalCrit ; 
		public  byte[] szMagicCrit ; 
		public  byte[] szPhysicalDefence ; 
		public  byte[] szMagicDefence ; 
		public  byte[] szFlameDefence ; 
		public  byte[] szIceDefence ; 
		public  byte[] szStormDefence ; 
		public  byte[] szFlashDefence ; 
		public  byte[] szPureDefence ; 
		public  byte[] szPoisonDefence ; 
		public  byte[] szChaosDefence ; 
		public  byte[] szBuffHit ; 
		public  byte[] szStunDefense ; 
		public  byte[] szSlowDefense ; 
		public  byte[] szSilenceDefense ; 
		public  byte[] szConfusionDefense ; 
		public  byte[] szBanishDefense ; 
		public  byte[] szMeshName ; 
		public  byte[] szTextureName ; 
		public  byte[] szIconName ; 
		public  float fScale ; 
		public  byte[] szAI ; 
		public  int iSkill0 ; 
		public  int iSkill1 ; 
		public  int iSkill2 ; 
		public  int iSkill3 ; 
		public  int iSkill4 ; 
		public  int iSkill5 ; 
		public  int iSkill6 ; 
		public  int iType1 ; 
		public  int iArgument1 ; 
		public  int iProb1 ; 
		public  int iType2 ; 
		public  int iArgument2 ; 
		public  int iProb2 ; 
		public  int iType3 ; 
		public  int iArgument3 ; 
		public  int iProb3 ; 
		public  int iFSMAI ; 
		public  short nCallMonsterType ; 
		public  short nCallMonsterBorn ; 

		/// <summary>
		/// Allocates each byte[] field and leaves the numeric fields at C#'s zero default. 36
		/// arrays get 64 bytes, the four up to szBanishDefense included.
		/// </summary>
		public ResCallMonsterInfo() 
		{ 
			szHp = new byte[64];
			szChaosAttackPoint = new byte[64];
			szPhysicalAttackPoint = new byte[64];
			szMagicAttackPoint = new byte[64];
			szFlameAttackPoint = new byte[64];
			szIceAttackPoint = new byte[64];
			szStormAttackPoint = new byte[64];
			szFlashAttackPoint = new byte[64];
			szPureAttackPoint = new byte[64];
			szPoisonAttackPoint = new byte[64];
			szPhysicalPenetration = new byte[64];
			szMagicPenetration = new byte[64];
			szFlamePenetration = new byte[64];
			szIcePenetration = new byte[64];
			szStormPenetration = new byte[64];
			szFlashPenetration = new byte[64];
			szPurePenetration = new byte[64];
			szPoisonPenetration = new byte[64];
			szChaosPenetration = new byte[64];
			szPhysicalCrit = new byte[64];
			szMagicCrit = new byte[64];
			szPhysicalDefence = new byte[64];
			szMagicDefence = new byte[64];
			szFlameDefence = new byte[64];
			szIceDefence = new byte[64];
			szStormDefence = new byte[64];
			szFlashDefence = new byte[64];
			szPureDefence = new byte[64];
			szPoisonDefence = new byte[64];
			szChaosDefence = new byte[64];
			szBuffHit = new byte[64];
			szStunDefense = new byte[64];
			szSlowDefense = new byte[64];
			szSilenceDefense = new byte[64];
			szConfusionDefense = new byte[64];
			szBanishDefense = new byte[64];
			// The mesh, texture and icon names and szAI get 32 bytes each, the same as the limits
			// load passes when reading them.
			szMeshName = new byte[32];
			szTextureName = new byte[32];
			szIconName = new byte[32];
			szAI = new byte[32];
		}
		/// <summary>
		/// Sets the default values: numeric fields become 0 except fScale, which becomes 1.0. Three
		/// defence strings get "0" and szAI gets "baseai". Other byte arrays, such as szHp, are
		/// left as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		 	wGroupId = 0;
		 	wIndex = 0;
		 	iCallType = 0;
		 	iMonsterCnt = 0;
		 	fAliveTime = 0;
		 	fReliveTime = 0;
		 	iRoadID = 0;
		 	wEachGroupDelay = 0;
		 	wEachDelay = 0;
		 	fHpPercent = 0;
		 	fPropertyPercent = 0;
		 	fStrength = 0;
		 	fSpeed = 0;
		 	nGetCoin = 0;
		 	bAttackBasePoint = 0;
		 	fAlertRange = 0;
		 	fAttackRange = 0;
		 	iMonsterCategory = 0;
		// Only the leading bytes are overwritten, with no terminator written, so bytes left from
		// earlier contents stay after the text. The check keeps one byte free: "0" is 1 byte
		// against a limit of 64 - 1 = 63, so it passes.
		string szPureDefencetmp = "0";
		byte[] szPureDefenceBytes = System.Text.Encoding.ASCII.GetBytes(szPureDefencetmp);
		// If the text were too long, construct would return here, with the fields above already
		// reset and the fields below unchanged.
		if (szPureDefenceBytes.GetLength(0) > szPureDefence.GetLength(0) - 1)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		for (int i = 0; i < szPureDefenceBytes.GetLength(0); i++)
			szPureDefence[i] = szPureDefenceBytes[i];
		string szPoisonDefencetmp = "0";
		byte[] szPoisonDefenceBytes = System.Text.Encoding.ASCII.GetBytes(szPoisonDefencetmp);
		if (szPoisonDefenceBytes.GetLength(0) > szPoisonDefence.GetLength(0) - 1)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		for (int i = 0; i < szPoisonDefenceBytes.GetLength(0); i++)
			szPoisonDefence[i] = szPoisonDefenceBytes[i];
		string szChaosDefencetmp = "0";
		byte[] szChaosDefenceBytes = System.Text.Encoding.ASCII.GetBytes(szChaosDefencetmp);
		if (szChaosDefenceBytes.GetLength(0) > szChaosDefence.GetLength(0) - 1)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		for (int i = 0; i < szChaosDefenceBytes.GetLength(0); i++)
			szChaosDefence[i] = szChaosDefenceBytes[i];
			// fScale defaults to 1.0, not 0 like the other numeric fields.
			fScale = (float)1.0;
		// "baseai" is 6 bytes, within the 32 - 1 = 31 bytes allowed for szAI, so the copy below
		// always runs.
		string szAItmp = "baseai";
		byte[] szAIBytes = System.Text.Encoding.ASCII.GetBytes(szAItmp);
		if (szAIBytes.GetLength(0) > szAI.GetLength(0) - 1)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		for (int i = 0; i < szAIBytes.GetLength(0); i++)
			szAI[i] = szAIBytes[i];
		 	iSkill0 = 0;
		 	iSkill1 = 0;
		 	iSkill2 = 0;
		 	iSkill3 = 0;
		 	iSkill4 = 0;
		 	iSkill5 = 0;
		 	iSkill6 = 0;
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
		 	nCallMonsterType = 0;
		 	nCallMonsterBorn = 0;
		return iRet;
		}
		/// <summary>
		/// Writes this record into buffer using at most size bytes and returns the result of the
		/// TdrWriteBuf overload.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
         {
             // A null or empty buffer, or a size larger than the array, returns
             // TDR_ERR_ARG_BUF_NOT_ENOUGH. This is a different code from the TDR_ERR_INVALID_PARAM
             // that load returns for the same checks.
             if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                 return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
             TdrWriteBuf hsPack = new TdrWriteBuf(ref buffer, size);
             TdrError.ErrorType iRet = pack(ref hsPack, cutVer);
             if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
             {
                 // buffer and usedSize are updated only on success, so after a failed pack the
                 // caller's usedSize keeps its previous value.
                 buffer = hsPack.getBeginPtr();
                 usedSize = hsPack.getUsedSize();
             }
             return iRet;
		 }
	}
}
