/*
 * Holds one state record's values after they are read from a ResStateInfoConfig. Each int and uint
 * value sits in its own IntSimpleCryptoWrapper or UIntSimpleCryptoWrapper instance and is reached
 * only through a public property that forwards to that wrapper's Value. Float and byte[] values
 * are plain public fields with no wrapper. CopyFrom is the only method: it assigns every config
 * member to the member of the same name here, so wrapped values pass through the property setters
 * and the rest are written directly.
 */
using RESINFO;

public class ResStateCryptoInfo
{
    /// <summary>
    /// Created at declaration, like every wrapper in this class, so reading dwId on a new instance
    /// reaches an existing wrapper rather than a null field; its first value is whatever a new
    /// wrapper holds.
    /// </summary>
    private UIntSimpleCryptoWrapper _dwId = new UIntSimpleCryptoWrapper();
    /// <summary>
    /// The property keeps no value of its own: get returns the wrapper's Value and set stores into
    /// it, so every read and write, including those in CopyFrom, goes through the wrapper.
    /// </summary>
    public uint dwId
    {
        get 
        {
            return _dwId.Value;
        }
        set
        {
            _dwId.Value = value;
        }
    }

    /// <summary>
    /// Same forwarding pattern as dwId, using the int wrapper because this property is an int.
    /// </summary>
    private IntSimpleCryptoWrapper _iState_level = new IntSimpleCryptoWrapper();
    public int iState_level
    {
        get 
        {
            return _iState_level.Value;
        }
        set
        {
            _iState_level.Value = value;
        }
    }
    /// <summary>
    /// Byte arrays with no wrapper; CopyFrom stores the config's array reference, so both objects
    /// share one array and a change to its contents through either is seen by both. Nothing in this
    /// class turns them into strings.
    /// </summary>
    public byte[] szState_name;
    public byte[] szState_description;
    /// <summary>
    /// This class puts no range check on this or any other wrapped value; whatever int is set is
    /// what the wrapper receives.
    /// </summary>
    private IntSimpleCryptoWrapper _iState_maxlayer = new IntSimpleCryptoWrapper();
    public int iState_maxlayer
    {
        get 
        {
            return _iState_maxlayer.Value;
        }
        set
        {
            _iState_maxlayer.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iState_array = new IntSimpleCryptoWrapper();
    public int iState_array
    {
        get 
        {
            return _iState_array.Value;
        }
        set
        {
            _iState_array.Value = value;
        }
    }
    /// <summary>
    /// Float values, here and at fEnergy and fImmune, are plain public fields read and written
    /// directly, with no wrapper and no property, unlike the int values around them.
    /// </summary>
    public float fState_duration;
    public float fState_period;
    public float fState_haste;
    public float fState_normalattack;
    public float fState_extraattack;
    /// <summary>
    /// Wrapped like the other ints; its position between the floats and the script arrays matches
    /// the order CopyFrom assigns them in.
    /// </summary>
    private IntSimpleCryptoWrapper _iSkill_damage = new IntSimpleCryptoWrapper();
    public int iSkill_damage
    {
        get 
        {
            return _iSkill_damage.Value;
        }
        set
        {
            _iSkill_damage.Value = value;
        }
    }
    /// <summary>
    /// Four more arrays copied by reference in CopyFrom; a null array in the config leaves the
    /// matching field null, since nothing here replaces it.
    /// </summary>
    public byte[] szState_initialscript;
    public byte[] szState_loopscript;
    public byte[] szState_breakscript;
    public byte[] szState_finalscript;
    /// <summary>
    /// fEnergy is a plain float, while iMaxenergy below is a wrapped int, so the two values use
    /// different storage and are copied differently.
    /// </summary>
    public float fEnergy;
    private IntSimpleCryptoWrapper _iMaxenergy = new IntSimpleCryptoWrapper();
    public int iMaxenergy
    {
        get 
        {
            return _iMaxenergy.Value;
        }
        set
        {
            _iMaxenergy.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iMaxhp = new IntSimpleCryptoWrapper();
    public int iMaxhp
    {
        get 
        {
            return _iMaxhp.Value;
        }
        set
        {
            _iMaxhp.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iMaxshield = new IntSimpleCryptoWrapper();
    public int iMaxshield
    {
        get 
        {
            return _iMaxshield.Value;
        }
        set
        {
            _iMaxshield.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAttack = new IntSimpleCryptoWrapper();
    public int iAttack
    {
        get 
        {
            return _iAttack.Value;
        }
        set
        {
            _iAttack.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iArmor = new IntSimpleCryptoWrapper();
    public int iArmor
    {
        get 
        {
            return _iArmor.Value;
        }
        set
        {
            _iArmor.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iHit = new IntSimpleCryptoWrapper();
    public int iHit
    {
        get 
        {
            return _iHit.Value;
        }
        set
        {
            _iHit.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDodge = new IntSimpleCryptoWrapper();
    public int iDodge
    {
        get 
        {
            return _iDodge.Value;
        }
        set
        {
            _iDodge.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iCrit = new IntSimpleCryptoWrapper();
    public int iCrit
    {
        get 
        {
            return _iCrit.Value;
        }
        set
        {
            _iCrit.Value = value;
        }
    }
    public float fImmune;
    /// <summary>
    /// First of a run of wrapped iDamage_ values; each one, like each iAnti_ value after it, is
    /// copied one by one in CopyFrom, so adding a value means a wrapper field, a forwarding
    /// property and an assignment line there.
    /// </summary>
    private IntSimpleCryptoWrapper _iDamage_groud = new IntSimpleCryptoWrapper();
    public int iDamage_groud
    {
        get 
        {
            return _iDamage_groud.Value;
        }
        set
        {
            _iDamage_groud.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_air = new IntSimpleCryptoWrapper();
    public int iDamage_air
    {
        get 
        {
            return _iDamage_air.Value;
        }
        set
        {
            _iDamage_air.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_mini = new IntSimpleCryptoWrapper();
    public int iDamage_mini
    {
        get 
        {
            return _iDamage_mini.Value;
        }
        set
        {
            _iDamage_mini.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_medium = new IntSimpleCryptoWrapper();
    public int iDamage_medium
    {
        get 
        {
            return _iDamage_medium.Value;
        }
        set
        {
            _iDamage_medium.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_massive = new IntSimpleCryptoWrapper();
    public int iDamage_massive
    {
        get 
        {
            return _iDamage_massive.Value;
        }
        set
        {
            _iDamage_massive.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_mechanical = new IntSimpleCryptoWrapper();
    public int iDamage_mechanical
    {
        get 
        {
            return _iDamage_mechanical.Value;
        }
        set
        {
            _iDamage_mechanical.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_biological = new IntSimpleCryptoWrapper();
    public int iDamage_biological
    {
        get 
        {
            return _iDamage_biological.Value;
        }
        set
        {
            _iDamage_biological.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_psionic = new IntSimpleCryptoWrapper();
    public int iDamage_psionic
    {
        get 
        {
            return _iDamage_psionic.Value;
        }
        set
        {
            _iDamage_psionic.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iDamage_construction = new IntSimpleCryptoWrapper();
    public int iDamage_construction
    {
        get 
        {
            return _iDamage_construction.Value;
        }
        set
        {
            _iDamage_construction.Value = value;
        }
    }
    /// <summary>
    /// The iAnti_ values mirror the iDamage_ run above suffix for suffix, each with its own wrapper
    /// instance, so no two properties share stored state.
    /// </summary>
    private IntSimpleCryptoWrapper _iAnti_groud = new IntSimpleCryptoWrapper();
    public int iAnti_groud
    {
        get 
        {
            return _iAnti_groud.Value;
        }
        set
        {
            _iAnti_groud.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_air = new IntSimpleCryptoWrapper();
    public int iAnti_air
    {
        get 
        {
            return _iAnti_air.Value;
        }
        set
        {
            _iAnti_air.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_mini = new IntSimpleCryptoWrapper();
    public int iAnti_mini
    {
        get 
        {
            return _iAnti_mini.Value;
        }
        set
        {
            _iAnti_mini.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_medium = new IntSimpleCryptoWrapper();
    public int iAnti_medium
    {
        get 
        {
            return _iAnti_medium.Value;
        }
        set
        {
            _iAnti_medium.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_massive = new IntSimpleCryptoWrapper();
    public int iAnti_massive
    {
        get 
        {
            return _iAnti_massive.Value;
        }
        set
        {
            _iAnti_massive.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_mechanical = new IntSimpleCryptoWrapper();
    public int iAnti_mechanical
    {
        get 
        {
            return _iAnti_mechanical.Value;
        }
        set
        {
            _iAnti_mechanical.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_biological = new IntSimpleCryptoWrapper();
    public int iAnti_biological
    {
        get 
        {
            return _iAnti_biological.Value;
        }
        set
        {
            _iAnti_biological.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_psionic = new IntSimpleCryptoWrapper();
    public int iAnti_psionic
    {
        get 
        {
            return _iAnti_psionic.Value;
        }
        set
        {
            _iAnti_psionic.Value = value;
        }
    }
    private IntSimpleCryptoWrapper _iAnti_construction = new IntSimpleCryptoWrapper();
    public int iAnti_construction
    {
        get 
        {
            return _iAnti_construction.Value;
        }
        set
        {
            _iAnti_construction.Value = value;
        }
    }

    /// <summary>
    /// Copies every value from the config into this object in declaration order and keeps no
    /// reference to the config itself, though the byte arrays it assigns are still the config's
    /// arrays. A null config throws NullReferenceException at the first assignment, before any
    /// member changes. Afterwards later changes to the config's ints or floats do not reach this
    /// object, since those are copied by value.
    /// </summary>
    public void CopyFrom(ResStateInfoConfig config)
    {
        // Each wrapped value is assigned through its property setter, so the config value goes
        // into the existing wrapper instead of replacing it.
        this.dwId = config.dwId;
        this.szState_name = config.szState_name;
        this.iState_level = config.iState_level;
        this.szState_description = config.szState_description;
        this.iState_maxlayer = config.iState_maxlayer;
        this.iState_array = config.iState_array;
        // Floats are copied by value, so this object keeps its own copies.
        this.fState_duration = config.fState_duration;
        this.fState_period = config.fState_period;
        this.fState_haste = config.fState_haste;
        this.fState_normalattack = config.fState_normalattack;
        this.fState_extraattack = config.fState_extraattack;
        this.iSkill_damage = config.iSkill_damage;
        this.szState_initialscript = config.szState_initialscript;
        this.szState_loopscript = config.szState_loopscript;
        this.szState_breakscript = config.szState_breakscript;
        this.szState_finalscript = config.szState_finalscript;
        this.fEnergy = config.fEnergy;
        this.iMaxenergy = config.iMaxenergy;
        this.iMaxhp = config.iMaxhp;
        this.iMaxshield = config.iMaxshield;
        this.iAttack = config.iAttack;
        this.iArmor = config.iArmor;
        this.iHit = config.iHit;
        this.iDodge = config.iDodge;
        this.iCrit = config.iCrit;
        // fImmune is the only float in the stat block, copied by value like the state floats above
        // it.
        this.fImmune = config.fImmune;
        this.iDamage_groud = config.iDamage_groud;
        this.iDamage_air = config.iDamage_air;
        this.iDamage_mini = config.iDamage_mini;
        this.iDamage_medium = config.iDamage_medium;
        this.iDamage_massive = config.iDamage_massive;
        this.iDamage_mechanical = config.iDamage_mechanical;
        this.iDamage_biological = config.iDamage_biological;
        this.iDamage_psionic = config.iDamage_psionic;
        this.iDamage_construction = config.iDamage_construction;
        this.iAnti_groud = config.iAnti_groud;
        this.iAnti_air = config.iAnti_air;
        this.iAnti_mini = config.iAnti_mini;
        this.iAnti_medium = config.iAnti_medium;
        this.iAnti_massive = config.iAnti_massive;
        this.iAnti_mechanical = config.iAnti_mechanical;
        this.iAnti_biological = config.iAnti_biological;
        this.iAnti_psionic = config.iAnti_psionic;
        this.iAnti_construction = config.iAnti_construction;
    }
}
