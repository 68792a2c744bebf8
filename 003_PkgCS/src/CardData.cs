/*
 * Turns one tab-separated text row into a read-only card record keyed by pawnID, and declares a
 * resource type that holds these records. The constructor reads columns strictly in field order,
 * so the row must supply 49 columns: 43 single fields, then six skill ids. A non-numeric cell
 * throws a parse exception. A short row throws IndexOutOfRangeException. Extra trailing columns
 * are ignored.
 */
using UnityEngine;

using System;
using System.Globalization;

/// <summary>
/// The record's primary key, returned by GetId, is the first column (pawnID).
/// </summary>
public class CardData : ContainPrimaryKey
{
	public readonly ulong pawnID;
	public readonly int unittype;
	public readonly string name;
	public readonly string meshName;
	public readonly string bundleName;
	public readonly string shaderName;
	public readonly string textureName;
	public readonly string description;
	public readonly string ai;
	public readonly int character;
	public readonly int exp;
	public readonly int quality;
	public readonly int category;
	public readonly int filter;
	public readonly uint unitArray;
	public readonly float sightRange;
	public readonly float speed;
	public readonly int cargSize;
	public readonly int maxEnergy;
	public readonly int maxHp;
	public readonly int maxShield;
	public readonly int attack;
	public readonly int armor;
	public readonly int hit;
	public readonly int dodge;
	public readonly int crit;
	public readonly int anti_crit;
	public readonly int critdamage;
	public readonly int anti_critdamage;
	public readonly int damageincrease;
	public readonly int Immune;
	public readonly int haste;
	public readonly int damage_groud;
	public readonly int damage_air;
	public readonly int damage_terran;
	public readonly int damage_zerg;
	public readonly int damage_protoss;
	public readonly int anti_groud;
	public readonly int anti_air;
	public readonly int anti_terran;
	public readonly int anti_zerg;
	public readonly int anti_protoss;
	public readonly float scale;
	/// <summary>
	/// Has six fixed slots, filled from the last six columns; readonly stops the array from being
	/// replaced, but its elements can still be written.
	/// </summary>
	public readonly int[] skills = new int[6];

	public override ulong GetId()
	{
		return pawnID;
	}

	public CardData(string line)
		:base(line)
	{
		int column = 0;
		// Split keeps empty fields, so an empty numeric cell throws FormatException instead of
		// being skipped, and every column after it stays in its place.
		string[] data = line.Split('\t');

		pawnID = ulong.Parse(data[column++]);
		unittype = int.Parse(data[column++]);
		name = data[column++];
		meshName = data[column++];
		bundleName = data[column++];
		shaderName = data[column++];
		textureName = data[column++];
		description = data[column++];
		ai = data[column++];
		character = int.Parse(data[column++]);
		exp = int.Parse(data[column++]);
		quality = int.Parse(data[column++]);
		category = int.Parse(data[column++]);
		filter = int.Parse(data[column++]);
		unitArray = uint.Parse(data[column++]);
		// Floats are parsed with the invariant culture, so "1.5" reads as 1.5 on any system
		// locale. The int columns use the current culture.
		sightRange = float.Parse(data[column++], CultureInfo.InvariantCulture);
		speed = float.Parse(data[column++], CultureInfo.InvariantCulture);
		cargSize = int.Parse(data[column++]);
		maxEnergy = int.Parse(data[column++]);
		maxHp = int.Parse(data[column++]);
		maxShield = int.Parse(data[column++]);
		attack = int.Parse(data[column++]);
		armor = int.Parse(data[column++]);
		hit = int.Parse(data[column++]);
		dodge = int.Parse(data[column++]);
		crit = int.Parse(data[column++]);
		anti_crit = int.Parse(data[column++]);
		critdamage = int.Parse(data[column++]);
		anti_critdamage = int.Parse(data[column++]);
		damageincrease = int.Parse(data[column++]);
		Immune = int.Parse(data[column++]);
		haste = int.Parse(data[column++]);
		damage_groud = int.Parse(data[column++]);
		damage_air = int.Parse(data[column++]);
		damage_terran = int.Parse(data[column++]);
		damage_zerg = int.Parse(data[column++]);
		damage_protoss = int.Parse(data[column++]);
		anti_groud = int.Parse(data[column++]);
		anti_air = int.Parse(data[column++]);
		anti_terran = int.Parse(data[column++]);
		anti_zerg = int.Parse(data[column++]);
		anti_protoss = int.Parse(data[column++]);
		// Scale is the 43rd column. After it, columns 44 to 49 fill skills[0] to skills[5] in
		// order.
		scale = float.Parse(data[column++], CultureInfo.InvariantCulture);
		skills[0] = int.Parse(data[column++]);
		skills[1] = int.Parse(data[column++]);
		skills[2] = int.Parse(data[column++]);
		skills[3] = int.Parse(data[column++]);
		skills[4] = int.Parse(data[column++]);
		skills[5] = int.Parse(data[column++]);
	}
}

/// <summary>
/// Binds the card record and CardDataFactory into the generic resource container. The parameter is
/// passed straight to the base type.
/// </summary>
public class CardDataRes : ResData<CardData, CardDataFactory>
{
	public CardDataRes(string param)
		:base(param)
	{
	}
}
