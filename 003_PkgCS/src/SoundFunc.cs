/*
 * Chooses an audio effect name from a building type or a monster's mesh name and plays it through
 * the SoundManager singleton. Inputs that match no listed value play nothing.
 */
using Assets.Scripts.Common;
using PkgCS;

public class SoundFunc
{
	/// <summary>
	/// Types that have their own case label are handled there. Every other type falls into default,
	/// which checks five more types one by one.
	/// </summary>
	public static void PlayBuildAudio(BUILDING_TYPE_DEF BuildType)
	{
		switch (BuildType)
		{
		// Building types that match neither a case label nor this if-chain reach the break without
		// playing anything.
		default:
			if (BuildType == BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_terrain");
			}
			else if (BuildType == BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_train");
			}
			else if (BuildType == BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_camp");
			}
			else if (BuildType == BUILDING_TYPE_DEF.BUILDING_TYPE_SHOP)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_market");
			}
			else if (BuildType == BUILDING_TYPE_DEF.BUILDING_TYPE_TAVERN)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_diamond");
			}
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_office");
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
		// Depot and wood buildings share the depot sound.
		case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_depot");
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_desire");
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_college");
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_crystal");
			break;
		// Metal and furnace buildings share the iron sound.
		case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
		case BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_iron");
			break;
		case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_farm");
			break;
		}
	}

	/// <summary>
	/// Groups monsters into five death sounds by exact, case-sensitive mesh-name comparison, so a
	/// mesh name that is not listed plays no sound.
	/// </summary>
	public static void PlayMonsterDieAudio(Actor3D act)
	{
		// act and its actorInfo are dereferenced without a check, so both must be non-null.
		string meshName = act.actorInfo.GetMeshName();
		if (meshName == "xiyichangmaoshou" || meshName == "xiyikuanggong")
		{
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("monster_lizard");
		}
		else if (meshName == "jinjiachong" || meshName == "xiezi" || meshName == "xiaozhizhu" || meshName == "dazhizhu")
		{
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("monster_insect");
		}
		else if (meshName == "xiaoshuren_color")
		{
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("monster_tree");
		}
		else if (meshName == "yongbingcike")
		{
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("monster_man");
		}
		else if (meshName == "shamosaman" || meshName == "senlinsaman" || meshName == "xiyiyongshi")
		{
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("monster_troll");
		}
	}
}
