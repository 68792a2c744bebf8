/*
 * Holds one monster batch entry built from a RESINFO.ResBatchMonsterInfo record, with most numeric
 * stats kept in wrapper objects that are read and written through their Value property. CopyFrom
 * fills the object in one pass: it copies plain fields directly, sends wrapped fields through the
 * property setters, allocates fresh wrappers for the attack, penetration, defence and resistance
 * arrays, and turns UTF-8 byte fields into strings. When asked to, it then searches
 * MonsterDataManager's per-mesh list of override records and lets EspCopyForm overwrite the
 * level-dependent stats with each entry whose level matches. Several optional fields stay null
 * unless the config value is non-zero, and their getters fall back to
 * IntSimpleCryptoWrapper.DefaultValue. The stat arrays hold null slots until CopyFrom runs, so
 * their Get and Set methods depend on it having been called first.
 */
namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// Instances are mutable and filled in place. Calling CopyFrom again on the same object
    /// overwrites most fields. It does not reset the null-until-set wrappers, _fFleeSpeed,
    /// _iMonsterCategory or Hp when the new config value is zero or empty, so those keep what an
    /// earlier call put there.
    /// </summary>
    public class ResBatchMonsterCryptoInfo
    {
        public ushort wIndex;

        public ushort wArea;

        public ushort wLevel;

        public ushort wBatch;

        /// <summary>
        /// Set from the config's dwMonsterLevel and replaced by the matching override's wLevel when
        /// EspCopyForm runs, so after an override it equals the MonsterLevel passed to CopyFrom.
        /// </summary>
        public uint wMonsterLevel;

        /// <summary>
        /// _iLevelStartDelay, _iStartDelay and _iAllDeadDelay start null and get a wrapper only
        /// when the config value is non-zero. Their read-only properties turn null into
        /// IntSimpleCryptoWrapper.DefaultValue.Value.
        /// </summary>
        private IntSimpleCryptoWrapper _iLevelStartDelay;

        private IntSimpleCryptoWrapper _iStartDelay;

        private IntSimpleCryptoWrapper _iAllDeadDelay;

        public byte bStartIndex;

        public short iPrefebIndex;

        public short iPrefebMaxIndex;

        /// <summary>
        /// One wrapper per entry of config.Hp, in the same order. It stays null on a new instance
        /// when the config array is empty, and EspCopyForm replaces only element 0.
        /// </summary>
        public IntSimpleCryptoWrapper[] Hp;

        /// <summary>
        /// Plain float with no wrapper, unlike most stats here.
        /// </summary>
        private float _fSpeed;

        public ushort wMoveType;

        public ushort wPathIndex;

        public byte wWaypointIndex;

        public ushort wMonsterType;

        public ushort wMonsterParamIndex;

        public byte bIsBoss;

        public int iDestroyTowerEventDelay;

        public ushort wDestroyTowerNumber;

        public sbyte chSpawnFlag;

        public sbyte chPathNodeSpawnPathIndex;

        public bool chUseGroupColor;

        /// <summary>
        /// Follows the same null-until-non-zero rule as the delay wrappers, and so do _iIQ and
        /// _iBornCycleID below.
        /// </summary>
        private IntSimpleCryptoWrapper _iFleeHpPercent;

        /// <summary>
        /// Written only when the config value is non-zero, so a 0 in the config leaves it at 0f on
        /// a new instance.
        /// </summary>
        private float _fFleeSpeed;

        private IntSimpleCryptoWrapper _iIQ;

        private IntSimpleCryptoWrapper _iBornCycleID;

        /// <summary>
        /// Each field from here through _iMonsterCategory is created with the instance, so its
        /// property getter and setter work before CopyFrom without a null check.
        /// </summary>
        private IntSimpleCryptoWrapper _iGroupDelay = new IntSimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _wEachDelay = new IntSimpleCryptoWrapper();

        private ByteSimpleCryptoWrapper _wMonsterCnt = new ByteSimpleCryptoWrapper();

        private Int16SimpleCryptoWrapper _iGetCoin = new Int16SimpleCryptoWrapper();

        private Int16SimpleCryptoWrapper _iGetTime = new Int16SimpleCryptoWrapper();

        private Int16SimpleCryptoWrapper _iAttackPoint = new Int16SimpleCryptoWrapper();

        private Int16SimpleCryptoWrapper _iAttackInterval = new Int16SimpleCryptoWrapper();

        private UInt16SimpleCryptoWrapper _wOffsetX = new UInt16SimpleCryptoWrapper();

        private UInt16SimpleCryptoWrapper _wOffsetY = new UInt16SimpleCryptoWrapper();

        private UInt16SimpleCryptoWrapper _wRadius = new UInt16SimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _dwBaseScore = new IntSimpleCryptoWrapper();

        private ByteSimpleCryptoWrapper _wAttackBasePoint = new ByteSimpleCryptoWrapper();

        private ByteSimpleCryptoWrapper _wGroup = new ByteSimpleCryptoWrapper();

        private UInt16SimpleCryptoWrapper _wGenProbability = new UInt16SimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _iBatchCoin = new IntSimpleCryptoWrapper();

        private UInt16SimpleCryptoWrapper _wCaptureCoinRatio = new UInt16SimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _iAntiAbility = new IntSimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _iAntiStar = new IntSimpleCryptoWrapper();

        private BoolCryptoWrapper _chGenReward = new BoolCryptoWrapper();

        /// <summary>
        /// Starts at 1f, but CopyFrom and EspCopyForm assign it unconditionally, so a config value
        /// of 0 gives a scale of 0 rather than keeping 1.
        /// </summary>
        private float _fScale = 1f;

        private IntSimpleCryptoWrapper _iPhysicalCrit = new IntSimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _iMagicalCrit = new IntSimpleCryptoWrapper();

        private IntSimpleCryptoWrapper _iBuffHit = new IntSimpleCryptoWrapper();

        /// <summary>
        /// Starts as a wrapper, and CopyFrom and EspCopyForm replace it only for a non-zero source
        /// value. A zero therefore keeps whatever wrapper is already there, which is the freshly
        /// created one on a new instance. There is no public setter.
        /// </summary>
        private IntSimpleCryptoWrapper _iMonsterCategory = new IntSimpleCryptoWrapper();

        /// <summary>
        /// Indexed by the int value of EAttackExtType, like _mAttackPenetration and _mDefenceExts.
        /// The arrays are allocated here, but their nine slots stay null until CopyFrom fills each
        /// with a new wrapper.
        /// </summary>
        private IntSimpleCryptoWrapper[] _mAttackExts = new IntSimpleCryptoWrapper[9];

        private IntSimpleCryptoWrapper[] _mAttackPenetration = new IntSimpleCryptoWrapper[9];

        private IntSimpleCryptoWrapper[] _mDefenceExts = new IntSimpleCryptoWrapper[9];

        /// <summary>
        /// Five slots indexed by the int value of ResistanceType, also null until CopyFrom
        /// allocates them.
        /// </summary>
        private IntSimpleCryptoWrapper[] _mDebuffResistance = new IntSimpleCryptoWrapper[5];

        /// <summary>
        /// Read-only. The backing wrapper can only be set by CopyFrom, which leaves it null for a
        /// zero config value.
        /// </summary>
        public int iLevelStartDelay
        {
            get
            {
                return (this._iLevelStartDelay == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iLevelStartDelay.Value;
            }
        }

        public int iStartDelay
        {
            get
            {
                return (this._iStartDelay == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iStartDelay.Value;
            }
        }

        public int iAllDeadDelay
        {
            get
            {
                return (this._iAllDeadDelay == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iAllDeadDelay.Value;
            }
        }

        public int iGroupDelay
        {
            get
            {
                return this._iGroupDelay.Value;
            }
            set
            {
                this._iGroupDelay.Value = value;
            }
        }

        public int iBuffHit
        {
            get
            {
                return this._iBuffHit.Value;
            }
            set
            {
                this._iBuffHit.Value = value;
            }
        }

        public int wEachDelay
        {
            get
            {
                return this._wEachDelay.Value;
            }
            set
            {
                this._wEachDelay.Value = value;
            }
        }

        public byte wMonsterCnt
        {
            get
            {
                return this._wMonsterCnt.Value;
            }
            set
            {
                this._wMonsterCnt.Value = value;
            }
        }

        /// <summary>
        /// EspCopyForm never touches this, so the base config speed survives an override.
        /// </summary>
        public float fSpeed
        {
            get
            {
                return this._fSpeed;
            }
            set
            {
                this._fSpeed = value;
            }
        }

        public short iGetCoin
        {
            get
            {
                return this._iGetCoin.Value;
            }
            set
            {
                this._iGetCoin.Value = value;
            }
        }

        public short iGetTime
        {
            get
            {
                return this._iGetTime.Value;
            }
            set
            {
                this._iGetTime.Value = value;
            }
        }

        public short iAttackPoint
        {
            get
            {
                return this._iAttackPoint.Value;
            }
            set
            {
                this._iAttackPoint.Value = value;
            }
        }

        public short iAttackInterval
        {
            get
            {
                return this._iAttackInterval.Value;
            }
            set
            {
                this._iAttackInterval.Value = value;
            }
        }

        public ushort wOffsetX
        {
            get
            {
                return this._wOffsetX.Value;
            }
            set
            {
                this._wOffsetX.Value = value;
            }
        }

        public ushort wOffsetY
        {
            get
            {
                return this._wOffsetY.Value;
            }
            set
            {
                this._wOffsetY.Value = value;
            }
        }

        public ushort wRadius
        {
            get
            {
                return this._wRadius.Value;
            }
            set
            {
                this._wRadius.Value = value;
            }
        }

        public int dwBaseScore
        {
            get
            {
                return this._dwBaseScore.Value;
            }
            set
            {
                this._dwBaseScore.Value = value;
            }
        }

        public byte wAttackBasePoint
        {
            get
            {
                return this._wAttackBasePoint.Value;
            }
            set
            {
                this._wAttackBasePoint.Value = value;
            }
        }

        public byte wGroup
        {
            get
            {
                return this._wGroup.Value;
            }
            set
            {
                this._wGroup.Value = value;
            }
        }

        public ushort wGenProbability
        {
            get
            {
                return this._wGenProbability.Value;
            }
            set
            {
                this._wGenProbability.Value = value;
            }
        }

        public int iBatchCoin
        {
            get
            {
                return this._iBatchCoin.Value;
            }
            set
            {
                this._iBatchCoin.Value = value;
            }
        }

        public ushort wCaptureCoinRatio
        {
            get
            {
                return this._wCaptureCoinRatio.Value;
            }
            set
            {
                this._wCaptureCoinRatio.Value = value;
            }
        }

        public int iAntiAbility
        {
            get
            {
                return this._iAntiAbility.Value;
            }
            set
            {
                this._iAntiAbility.Value = value;
            }
        }

        public int iAntiStar
        {
            get
            {
                return this._iAntiStar.Value;
            }
            set
            {
                this._iAntiStar.Value = value;
            }
        }

        public bool chGenReward
        {
            get
            {
                return this._chGenReward.Value;
            }
            set
            {
                this._chGenReward.Value = value;
            }
        }

        /// <summary>
        /// Read-only, with the same null fallback as the delay properties.
        /// </summary>
        public int iFleeHpPercent
        {
            get
            {
                return (this._iFleeHpPercent == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iFleeHpPercent.Value;
            }
        }

        public float fFleeSpeed
        {
            get
            {
                return this._fFleeSpeed;
            }
        }

        public float fScale
        {
            get
            {
                return this._fScale;
            }
        }

        public int iIQ
        {
            get
            {
                return (this._iIQ == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iIQ.Value;
            }
        }

        public int iBornCycleID
        {
            get
            {
                return (this._iBornCycleID == null) ? IntSimpleCryptoWrapper.DefaultValue.Value : this._iBornCycleID.Value;
            }
        }

        public int iPhysicalCrit
        {
            get
            {
                return this._iPhysicalCrit.Value;
            }
            set
            {
                this._iPhysicalCrit.Value = value;
            }
        }

        public int iMagicalCrit
        {
            get
            {
                return this._iMagicalCrit.Value;
            }
            set
            {
                this._iMagicalCrit.Value = value;
            }
        }

        /// <summary>
        /// Read-only. Reads the wrapper that CopyFrom or EspCopyForm last installed, or the initial
        /// one if both sources were zero.
        /// </summary>
        public int iMonsterCategory
        {
            get
            {
                return this._iMonsterCategory.Value;
            }
        }

        /// <summary>
        /// Writes into the existing wrapper at the enum's index rather than replacing it. Before
        /// CopyFrom the slot is null and this throws NullReferenceException. An enum value outside
        /// 0–8 throws IndexOutOfRangeException.
        /// </summary>
        public void SetAttackExtValue(EAttackExtType type, int value)
        {
            this._mAttackExts[(int)type].Value = value;
        }

        /// <summary>
        /// Returns the value last written to the slot. It has the same preconditions as the setter:
        /// CopyFrom must have run, and the index must be 0–8.
        /// </summary>
        public int GetAttackExtValue(EAttackExtType type)
        {
            return this._mAttackExts[(int)type].Value;
        }

        /// <summary>
        /// Same slot rules as SetAttackExtValue, applied to the penetration array.
        /// </summary>
        public void SetAttackExtPenetrationValue(EAttackExtType type, int value)
        {
            this._mAttackPenetration[(int)type].Value = value;
        }

        public int GetAttackExtPenetrationValue(EAttackExtType type)
        {
            return this._mAttackPenetration[(int)type].Value;
        }

        /// <summary>
        /// Defence values share EAttackExtType as their index, so the defence for a type sits at
        /// the same position as that type's attack value.
        /// </summary>
        public void SetDefenceExtValue(EAttackExtType type, int value)
        {
            this._mDefenceExts[(int)type].Value = value;
        }

        public int GetDefenceExtValue(EAttackExtType type)
        {
            return this._mDefenceExts[(int)type].Value;
        }

        /// <summary>
        /// Indexes the five-slot resistance array, so the ResistanceType value must be 0–4, and
        /// CopyFrom must have allocated the slots.
        /// </summary>
        public void SetResistanceValue(ResistanceType type, int value)
        {
            this._mDebuffResistance[(int)type].Value = value;
        }

        public int GetResistanceValue(ResistanceType type)
        {
            return this._mDebuffResistance[(int)type].Value;
        }

        /// <summary>
        /// Esp and MonsterLevel only matter together. With Esp true and MonsterLevel non-zero, the
        /// override table is searched after every base value is in place, so override values win
        /// over base ones. With the default arguments no lookup happens.
        /// </summary>
        public void CopyFrom(RESINFO.ResBatchMonsterInfo config, bool Esp = false, int MonsterLevel = 0)
        {
            this.wIndex = config.wIndex;
            this.wArea = config.wArea;
            this.wLevel = config.wLevel;
            this.wBatch = config.wBatch;
            // A zero delay skips creating the wrapper, leaving it null on a new instance, so the
            // getter returns the shared default instead.
            if (config.iLevelStartDelay != 0)
            {
                this._iLevelStartDelay = new IntSimpleCryptoWrapper(config.iLevelStartDelay);
            }
            this.wMonsterLevel = config.dwMonsterLevel;
            if (config.iStartDelay != 0)
            {
                this._iStartDelay = new IntSimpleCryptoWrapper(config.iStartDelay);
            }
            if (config.iAllDeadDelay != 0)
            {
                this._iAllDeadDelay = new IntSimpleCryptoWrapper(config.iAllDeadDelay);
            }
            // These assignments go through property setters, which write into the wrappers created
            // by the field initialisers.
            this.iGroupDelay = config.iGroupDelay;
            this.wEachDelay = config.wEachDelay;
            this.bStartIndex = config.bStartIndex;
            this.wMonsterCnt = config.bMonsterCnt;
            this.iPrefebIndex = config.nPrefebIndex;
            this.iPrefebMaxIndex = config.nPrefebMaxIndex;
            // An empty config Hp array skips allocation, and EspCopyForm checks for that before
            // touching Hp[0]. For example, config Hp {500, 800} yields two wrappers whose Value
            // reads 500 and 800.
            if (config.Hp.Length > 0)
            {
                this.Hp = new IntSimpleCryptoWrapper[config.Hp.Length];
                for (int i = 0; i < config.Hp.Length; i++)
                {
                    this.Hp[i] = new IntSimpleCryptoWrapper();
                    this.Hp[i].Value = config.Hp[i];
                }
            }
            this.fSpeed = config.fSpeed;
            this.iGetCoin = config.nGetCoin;
            this.iGetTime = config.nGetTime;
            this.iAttackPoint = config.nAttackPoint;
            this.iAttackInterval = config.nAttackInterval;
            this.iBuffHit = config.iBuffHit;
            this.wOffsetX = config.wOffsetX;
            this.wOffsetY = config.wOffsetY;
            this.wRadius = config.wRadius;
            this.dwBaseScore = (int)config.dwBaseScore;
            this.wMoveType = config.wMoveType;
            this.wPathIndex = config.wPathIndex;
            this.wWaypointIndex = config.bWaypointIndex;
            this.wAttackBasePoint = config.bAttackBasePoint;
            this.wMonsterType = config.wMonsterType;
            this.wMonsterParamIndex = config.wMonsterParamIndex;
            this.wGroup = config.bGroup;
            this.bIsBoss = config.bIsBoss;
            this.iDestroyTowerEventDelay = config.iDestroyTowerEventDelay;
            this.wDestroyTowerNumber = config.bDestroyTowerNumber;
            this.wGenProbability = config.wGenProbability;
            this.iBatchCoin = config.iBatchCoin;
            this.wCaptureCoinRatio = config.wCaptureCoinRatio;
            // The source field name differs from the target: iAntiAbility is filled from the
            // config's iBattleAbt.
            this.iAntiAbility = config.iBattleAbt;
            this.iAntiStar = config.iAntiStar;
            this.chSpawnFlag = config.chSpawnFlag;
            this.chPathNodeSpawnPathIndex = config.chPathNodeSpawnPathIndex;
            // Only a byte of exactly 1 becomes true; 0, 2 or any other value becomes false.
            // chUseGroupColor on the next line uses the same rule.
            this.chGenReward = (config.chGenReward == 1);
            this.chUseGroupColor = (config.chUseGroupColor == 1);
            if (config.iFleeHpPercent != 0)
            {
                this._iFleeHpPercent = new IntSimpleCryptoWrapper(config.iFleeHpPercent);
            }
            // Unlike _fScale, the flee speed is only taken when non-zero.
            if (config.fFleeSpeed != 0f)
            {
                this._fFleeSpeed = config.fFleeSpeed;
            }
            if (config.iIQ != 0)
            {
                this._iIQ = new IntSimpleCryptoWrapper(config.iIQ);
            }
            if (config.iBornCycleID != 0)
            {
                this._iBornCycleID = new IntSimpleCryptoWrapper(config.iBornCycleID);
            }
            // A zero category keeps the current wrapper instead of storing 0.
            if (config.iMonsterCategory != 0)
            {
                this._iMonsterCategory = new IntSimpleCryptoWrapper(config.iMonsterCategory);
            }
            this.iPhysicalCrit = config.iPhysicalCrit;
            this.iMagicalCrit = config.iMagicCrit;
            // Fresh wrappers go into all nine slots before any Set call, because SetAttackExtValue
            // writes into an existing slot and would hit null otherwise. This also discards values
            // from an earlier call.
            for (int i = 0; i < 9; i++)
            {
                this._mAttackExts[i] = new IntSimpleCryptoWrapper();
            }
            // The array size 9, the loop bounds and these nine calls have to match. Adding an
            // attack type means growing the array, each loop and each list here and in
            // EspCopyForm.
            this.SetAttackExtValue(EAttackExtType.ePhysicalAttack, config.iPhysicalAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eMagicalAttack, config.iMagicAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eFlameAttack, config.iFlameAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eIceAttack, config.iIceAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eStormAttack, config.iStormAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eFlashAttack, config.iFlashAttackPoint);
            this.SetAttackExtValue(EAttackExtType.ePureAttack, config.iPureAttackPoint);
            this.SetAttackExtValue(EAttackExtType.ePoisonAttack, config.iPoisonAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eChaosAttack, config.iChaosAttackPoint);
            for (int i = 0; i < 9; i++)
            {
                this._mAttackPenetration[i] = new IntSimpleCryptoWrapper();
            }
            this.SetAttackExtPenetrationValue(EAttackExtType.ePhysicalAttack, config.iPhysicalPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eMagicalAttack, config.iMagicPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eFlameAttack, config.iFlamePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eIceAttack, config.iIcePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eStormAttack, config.iStormPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eFlashAttack, config.iFlashPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.ePureAttack, config.iPurePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.ePoisonAttack, config.iPoisonPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eChaosAttack, config.iChaosPenetration);
            for (int i = 0; i < 9; i++)
            {
                this._mDefenceExts[i] = new IntSimpleCryptoWrapper();
            }
            this.SetDefenceExtValue(EAttackExtType.ePhysicalAttack, config.iPhysicalDefence);
            this.SetDefenceExtValue(EAttackExtType.eMagicalAttack, config.iMagicDefence);
            this.SetDefenceExtValue(EAttackExtType.eFlameAttack, config.iFlameDefence);
            this.SetDefenceExtValue(EAttackExtType.eIceAttack, config.iIceDefence);
            this.SetDefenceExtValue(EAttackExtType.eStormAttack, config.iStormDefence);
            this.SetDefenceExtValue(EAttackExtType.eFlashAttack, config.iFlashDefence);
            this.SetDefenceExtValue(EAttackExtType.ePureAttack, config.iPureDefence);
            this.SetDefenceExtValue(EAttackExtType.ePoisonAttack, config.iPoisonDefence);
            this.SetDefenceExtValue(EAttackExtType.eChaosAttack, config.iChaosDefence);
            // Assigned even when zero, so 0 in the config gives a scale of 0.
            this._fScale = config.fScale;
            // The resistance slots are allocated the same way. The five calls below must match the
            // array size of 5.
            for (int i = 0; i < 5; i++)
            {
                this._mDebuffResistance[i] = new IntSimpleCryptoWrapper();
            }
            this.SetResistanceValue(ResistanceType.EStun, config.iStunDefense);
            this.SetResistanceValue(ResistanceType.ESlow, config.iSlowDefense);
            this.SetResistanceValue(ResistanceType.ESilence, config.iSilenceDefense);
            this.SetResistanceValue(ResistanceType.EConfusionDefense, config.iConfusionDefense);
            this.SetResistanceValue(ResistanceType.EBanishDefense, config.iBanishDefense);
            // Name and AI fields arrive as byte arrays and are turned into strings with
            // StringUtility.UTF8BytesToString.
            this.meshName = StringUtility.UTF8BytesToString(config.szMeshName);
            this.textureName = StringUtility.UTF8BytesToString(config.szTextureName);
            this.stName = StringUtility.UTF8BytesToString(config.szStName);
            this.baseai = StringUtility.UTF8BytesToString(config.szAI);
            // Indexes 0–9 are written, so skillsId needs at least ten slots. Its length comes from
            // ResSkillCryptoInfo.MaxSkillNum.
            this.skillsId[0] = (uint)config.iSkill0;
            this.skillsId[1] = (uint)config.iSkill1;
            this.skillsId[2] = (uint)config.iSkill2;
            this.skillsId[3] = (uint)config.iSkill3;
            this.skillsId[4] = (uint)config.iSkill4;
            this.skillsId[5] = (uint)config.iSkill5;
            this.skillsId[6] = (uint)config.iSkill6;
            this.skillsId[7] = (uint)config.iSkill7;
            this.skillsId[8] = (uint)config.iSkill8;
            this.skillsId[9] = (uint)config.iSkill9;
            // Each trigger slot is reset to default(FsmTrigger) before its type, argument and Prob
            // are written. Slots 0, 1 and 2 take the config's numbered fields 1, 2 and 3.
            this.tri[0] = default(FsmTrigger);
            this.tri[0].type = config.iType1;
            this.tri[0].argument = config.iArgument1;
            this.tri[0].Prob = config.iProb1;
            this.tri[1] = default(FsmTrigger);
            this.tri[1].type = config.iType2;
            this.tri[1].argument = config.iArgument2;
            this.tri[1].Prob = config.iProb2;
            this.tri[2] = default(FsmTrigger);
            this.tri[2].type = config.iType3;
            this.tri[2].argument = config.iArgument3;
            this.tri[2].Prob = config.iProb3;
            this.MonsterFSMAI = config.iFSMAI;
            this.attatckRange = config.fAttackRange;
            this.alertRange = config.fAlertRange;
            this.IconName = StringUtility.UTF8BytesToString(config.szIconName);
            // This step runs last so that it overwrites the base values set above. Both conditions
            // are needed: Esp true with MonsterLevel 0 skips it.
            if (Esp && MonsterLevel != 0)
            {
                // The dictionary key is decoded from the base config into a local. It is not read
                // from meshName, which EspCopyForm may change inside the loop.
                string szMeshName = StringUtility.UTF8BytesToString(config.szMeshName);
                if (ResDataSingleton<MonsterDataManager>.Instance().DicEspedMonsterInfos.ContainsKey(szMeshName))
                {
                    // Each entry whose wLevel equals MonsterLevel is applied in list order, so if
                    // two share a level the later one's values remain. For example, MonsterLevel 3
                    // with entries at levels 1, 3 and 5 applies only the level-3 entry, and
                    // wMonsterLevel ends as 3. No match, or no list for the mesh, leaves the base
                    // values untouched.
                    foreach (RESINFO.EspedMonsterInfo espedMonsterInfo in ResDataSingleton<MonsterDataManager>.Instance().DicEspedMonsterInfos[szMeshName])
                    {
                        if (MonsterLevel == (int)espedMonsterInfo.wLevel)
                        {
                            this.EspCopyForm(espedMonsterInfo);
                        }
                    }
                }
            }
        }

        public int Size
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Overwrites the level-dependent stats from one override record. It leaves fSpeed, the
        /// delays, coin and time values, offsets, path and group fields, flee and IQ values,
        /// textureName, stName and IconName as CopyFrom set them.
        /// </summary>
        private void EspCopyForm(RESINFO.EspedMonsterInfo Esp)
        {
            this.wMonsterLevel = (uint)Esp.wLevel;
            // Only Hp[0] changes, and only when CopyFrom created at least one element. Later
            // entries keep the base config values, and the existing wrapper is written through
            // rather than replaced.
            if (this.Hp != null && this.Hp.Length >= 1)
            {
                this.Hp[0].Value = Esp.iHp;
            }
            // These use the same property setters as CopyFrom, so they write into the wrappers
            // that are already there.
            this.iAttackPoint = Esp.nAttackPoint;
            this.iAttackInterval = Esp.nAttackInterval;
            this.iBuffHit = Esp.iBuffHit;
            // As in CopyFrom, a zero category in the override keeps the current value.
            if (Esp.iMonsterCategory != 0)
            {
                this._iMonsterCategory = new IntSimpleCryptoWrapper(Esp.iMonsterCategory);
            }
            this.iPhysicalCrit = Esp.iPhysicalCrit;
            this.iMagicalCrit = Esp.iMagicCrit;
            // Reallocating the slots drops the base values, and all nine are then written again
            // from the override. None of the base attack, penetration, defence or resistance
            // values survive an override.
            for (int i = 0; i < 9; i++)
            {
                this._mAttackExts[i] = new IntSimpleCryptoWrapper();
            }
            this.SetAttackExtValue(EAttackExtType.ePhysicalAttack, Esp.iPhysicalAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eMagicalAttack, Esp.iMagicAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eFlameAttack, Esp.iFlameAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eIceAttack, Esp.iIceAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eStormAttack, Esp.iStormAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eFlashAttack, Esp.iFlashAttackPoint);
            this.SetAttackExtValue(EAttackExtType.ePureAttack, Esp.iPureAttackPoint);
            this.SetAttackExtValue(EAttackExtType.ePoisonAttack, Esp.iPoisonAttackPoint);
            this.SetAttackExtValue(EAttackExtType.eChaosAttack, Esp.iChaosAttackPoint);
            for (int i = 0; i < 9; i++)
            {
                this._mAttackPenetration[i] = new IntSimpleCryptoWrapper();
            }
            this.SetAttackExtPenetrationValue(EAttackExtType.ePhysicalAttack, Esp.iPhysicalPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eMagicalAttack, Esp.iMagicPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eFlameAttack, Esp.iFlamePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eIceAttack, Esp.iIcePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eStormAttack, Esp.iStormPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eFlashAttack, Esp.iFlashPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.ePureAttack, Esp.iPurePenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.ePoisonAttack, Esp.iPoisonPenetration);
            this.SetAttackExtPenetrationValue(EAttackExtType.eChaosAttack, Esp.iChaosPenetration);
            for (int i = 0; i < 9; i++)
            {
                this._mDefenceExts[i] = new IntSimpleCryptoWrapper();
            }
            this.SetDefenceExtValue(EAttackExtType.ePhysicalAttack, Esp.iPhysicalDefence);
            this.SetDefenceExtValue(EAttackExtType.eMagicalAttack, Esp.iMagicDefence);
            this.SetDefenceExtValue(EAttackExtType.eFlameAttack, Esp.iFlameDefence);
            this.SetDefenceExtValue(EAttackExtType.eIceAttack, Esp.iIceDefence);
            this.SetDefenceExtValue(EAttackExtType.eStormAttack, Esp.iStormDefence);
            this.SetDefenceExtValue(EAttackExtType.eFlashAttack, Esp.iFlashDefence);
            this.SetDefenceExtValue(EAttackExtType.ePureAttack, Esp.iPureDefence);
            this.SetDefenceExtValue(EAttackExtType.ePoisonAttack, Esp.iPoisonDefence);
            this.SetDefenceExtValue(EAttackExtType.eChaosAttack, Esp.iChaosDefence);
            // Taken unconditionally, so an override with a scale of 0 sets 0.
            this._fScale = Esp.fScale;
            for (int i = 0; i < 5; i++)
            {
                this._mDebuffResistance[i] = new IntSimpleCryptoWrapper();
            }
            this.SetResistanceValue(ResistanceType.EStun, Esp.iStunDefense);
            this.SetResistanceValue(ResistanceType.ESlow, Esp.iSlowDefense);
            this.SetResistanceValue(ResistanceType.ESilence, Esp.iSilenceDefense);
            this.SetResistanceValue(ResistanceType.EConfusionDefense, Esp.iConfusionDefense);
            this.SetResistanceValue(ResistanceType.EBanishDefense, Esp.iBanishDefense);
            // meshName is replaced here, but CopyFrom's loop iterates a list looked up with a key
            // captured earlier, so the iteration is unaffected.
            this.meshName = StringUtility.UTF8BytesToString(Esp.szMeshName);
            this.baseai = StringUtility.UTF8BytesToString(Esp.szAI);
            this.skillsId[0] = (uint)Esp.iSkill0;
            this.skillsId[1] = (uint)Esp.iSkill1;
            this.skillsId[2] = (uint)Esp.iSkill2;
            this.skillsId[3] = (uint)Esp.iSkill3;
            this.skillsId[4] = (uint)Esp.iSkill4;
            this.skillsId[5] = (uint)Esp.iSkill5;
            this.skillsId[6] = (uint)Esp.iSkill6;
            this.skillsId[7] = (uint)Esp.iSkill7;
            this.skillsId[8] = (uint)Esp.iSkill8;
            this.skillsId[9] = (uint)Esp.iSkill9;
            // The triggers are rebuilt the same way as in CopyFrom, with each slot reset before
            // its three fields are written.
            this.tri[0] = default(FsmTrigger);
            this.tri[0].type = Esp.iType1;
            this.tri[0].argument = Esp.iArgument1;
            this.tri[0].Prob = Esp.iProb1;
            this.tri[1] = default(FsmTrigger);
            this.tri[1].type = Esp.iType2;
            this.tri[1].argument = Esp.iArgument2;
            this.tri[1].Prob = Esp.iProb2;
            this.tri[2] = default(FsmTrigger);
            this.tri[2].type = Esp.iType3;
            this.tri[2].argument = Esp.iArgument3;
            this.tri[2].Prob = Esp.iProb3;
            this.MonsterFSMAI = Esp.iFSMAI;
            this.attatckRange = Esp.fAttackRange;
            this.alertRange = Esp.fAlertRange;
        }

        /// <summary>
        /// Each config skill value is cast to uint into indexes 0–9. Any slots beyond index 9 keep
        /// their initial 0.
        /// </summary>
        public uint[] skillsId = new uint[ResSkillCryptoInfo.MaxSkillNum];

        public string meshName;

        public string textureName;

        public string baseai;

        /// <summary>
        /// Three slots, matching the three numbered trigger field groups in the config and override
        /// records.
        /// </summary>
        public FsmTrigger[] tri = new FsmTrigger[3];

        public float attatckRange;

        public float alertRange;

        public int MonsterFSMAI;

        public string IconName;

        public string stName;
    }
}
