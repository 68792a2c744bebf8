/*
 * One row of the status table, read from a tab-separated line whose 44 columns fill the readonly
 * fields in declaration order. StateDataFactory builds a StateData from each line it gets, and
 * StateDataRes ties that factory to ResData. GetId reports id, the first column, as the row's key.
 */
using System;
using System.Globalization;
using UnityEngine;


using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
public class StateData : ContainPrimaryKey
{
	public readonly ulong id;
	public readonly string state_name;
	public readonly int state_level;
	public readonly string state_description;
	public readonly int state_maxlayer;
	public readonly StateType state_array;
    public readonly float state_duration;
	public readonly float state_period;
	public readonly float state_haste;
	public readonly float state_normalattack;
	public readonly float state_extraattack;
	public readonly int skill_damage;
	public readonly string state_initialscript;
	public readonly string state_loopscript;
	public readonly string state_breakscript;
	public readonly string state_finalscript;
	public readonly float energy;
	public readonly int maxenergy;
	public readonly int maxhp;
	public readonly int maxshield;
	public readonly int attack;
	public readonly int armor;
	public readonly int hit;
	public readonly int dodge;
	public readonly int crit;
	public readonly float immune;
	public readonly int damage_groud;
	public readonly int damage_air;
	public readonly int damage_mini;
	public readonly int damage_medium;
	public readonly int damage_massive;
	public readonly int damage_mechanical;
	public readonly int damage_biological;
	public readonly int damage_psionic;
	public readonly int damage_construction;
	public readonly int anti_groud;
	public readonly int anti_air;
	public readonly int anti_mini;
	public readonly int anti_medium;
	public readonly int anti_massive;
	public readonly int anti_mechanical;
	public readonly int anti_biological;
	public readonly int anti_psionic;
	public readonly int anti_construction;


	public override ulong GetId()
	{
		return id;
	}
	/// <summary>
	/// The whole line also goes to the ContainPrimaryKey base constructor before the columns are
	/// read here.
	/// </summary>
	public StateData(string line)
        :base(line)
	{
		int column = 0;
		// Columns are taken strictly by position. Fewer than 44 makes data[column++] throw
		// IndexOutOfRangeException, and extra columns are ignored. Text that is not a number in a
		// number column, empty text included, throws FormatException.
		string[] data = line.Split('\t');
		
		id = ulong.Parse(data[column ++]);
		state_name = data[column++];
		state_level = int.Parse(data[column++]);
		state_description = data[column++];
		state_maxlayer = int.Parse(data[column++]);
		// The cast is unchecked, so 6 keeps both the SlowDownState (2) and VertigoState (4) bits,
		// and a number outside the enum is kept as is.
		state_array = (StateType)int.Parse(data[column++]);
        // Floats use the invariant culture, so "0.5" reads as one half in any device locale. The
        // int columns are parsed with the current culture.
        state_duration = float.Parse(data[column++], CultureInfo.InvariantCulture);
		state_period = float.Parse(data[column++], CultureInfo.InvariantCulture);
		state_haste = float.Parse(data[column++], CultureInfo.InvariantCulture);
		state_normalattack = float.Parse(data[column++], CultureInfo.InvariantCulture);
		state_extraattack = float.Parse(data[column++], CultureInfo.InvariantCulture);
		skill_damage = int.Parse(data[column++]);
		// The four script columns are kept as raw text.
		state_initialscript = data[column++];
		state_loopscript = data[column++];
		state_breakscript = data[column++];
		state_finalscript = data[column++];
		energy = float.Parse(data[column++], CultureInfo.InvariantCulture);
		maxenergy = int.Parse(data[column++]);
		maxhp = int.Parse(data[column++]);
		maxshield = int.Parse(data[column++]);
		attack = int.Parse(data[column++]);
		armor = int.Parse(data[column++]); 
		hit = int.Parse(data[column++]);
		dodge = int.Parse(data[column++]);
		crit = int.Parse(data[column++]);
		immune = float.Parse(data[column++], CultureInfo.InvariantCulture); 
		// The nine damage_ columns come first, then the nine anti_ columns. Adding a column
		// anywhere shifts every later field.
		damage_groud = int.Parse(data[column++]);
		damage_air = int.Parse(data[column++]);
		damage_mini = int.Parse(data[column++]);    
		damage_medium = int.Parse(data[column++]);
		damage_massive = int.Parse(data[column++]);
		damage_mechanical = int.Parse(data[column++]);
		damage_biological = int.Parse(data[column++]);
		damage_psionic = int.Parse(data[column++]);
		damage_construction = int.Parse(data[column++]);
		anti_groud = int.Parse(data[column++]);    
		anti_air = int.Parse(data[column++]);		  
		anti_mini = int.Parse(data[column++]);		 
		anti_medium = int.Parse(data[column++]);	 
		anti_massive = int.Parse(data[column++]);	
		anti_mechanical = int.Parse(data[column++]);
		anti_biological = int.Parse(data[column++]);
		anti_psionic = int.Parse(data[column++]);
		anti_construction = int.Parse(data[column++]);
	}
}

public class StateDataFactory : IDataFactory<StateData>
{
	public StateData CreateNew(string param)
	{
		return new StateData(param);
	}
}
/// <summary>
/// Only forwards param to ResData, paired with StateDataFactory.
/// </summary>
public class StateDataRes : ResData<StateData, StateDataFactory>
{
	public StateDataRes(string param)
        : base(param)
	{
	}

}
