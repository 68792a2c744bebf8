/*
 * Holds compile-time integer constants for the RESINFO resource data: maximum lengths of text
 * fields, maximum counts of arrays, and small groups of numbered codes. Some entries are defined
 * from others, so changing a base value changes every value built on it. Because these are C#
 * const values, code in other assemblies that uses them keeps the value it was compiled with until
 * it is rebuilt.
 */
namespace RESINFO
{
	public class RESINFOMacros
	{
	public const int ACTIVITY_TITLE_MAX_LENGTH = 32;
	public const int ACTIVITY_DESC_MAX_LENGTH = 1024;
	public const int ACTIVITY_MAIL_CONTENT_MAX_LENGTH = 1024;
	public const int ACTIVITY_URL_MAX_LENGTH = 128;
	public const int ACTIVITY_ICON_BG_MAX_LENGTH = 128;
	public const int ACTIVITY_TIME_MAX_LENGTH = 32;
	public const int ACTIVITY_AWARD_MAX_COUNT = 7;
	public const int ACTIVITY_TEXT_MAX_COUNT = 32;
	public const int ACTIVITY_CYCLE_TIME_MAX_COUNT = 2;
	public const int ACTIVITY_SVR_ID_MAX_LENGTH = 32;
	public const int DARKKNIGHT_REWARD_COUNT = 10;
	public const int DARKKNIGHT_ARMY_COUNT = 8;
	public const int MAX_BUFF_COUNT = 5;
	/// <summary>
	/// MAX_ICON_LENGTH and MAX_DESCRIBE_LENGTH are the bases for MAX_CONSUMABLES_ICON_LENGTH,
	/// MAX_CONSUMABLES_DESC_LENGTH and DATA_MAX_DAILY_QUEST_DESC_LEN below, so a change here moves
	/// those as well.
	/// </summary>
	public const int MAX_ICON_LENGTH = 64;
	public const int MAX_NAME_LENGTH = 64;
	public const int MAX_DESCRIBE_LENGTH = 128;
	public const int CLI_MAX_AREA_URLLEN = 100;
	public const int CLI_MAX_AREA_NAMELEN = 50;
	public const int CLI_MAX_AREA_DESCLEN = 100;
	/// <summary>
	/// 33 is one more than the 32 hexadecimal characters of an MD5 digest.
	/// </summary>
	public const int CLI_MAX_AREA_MD5LEN = 33;
	public const int MAX_MONSTER_INDEX = 20;
	public const int MAX_DROP_CNT = 20;
	public const int MAX_HP_ENLARGE_CNT = 10;
	public const int MAX_ARMY_SKILL_CNT = 5;
	public const int MAX_CONSUME_CNT = 5;
	/// <summary>
	/// The ARMY_SIZE_TYPE_ codes run from 0 to 4 with no gaps, with NULL at 0, so a stored value
	/// outside 0 to 4 matches none of them.
	/// </summary>
	public const int ARMY_SIZE_TYPE_NULL = (0);
	public const int ARMY_SIZE_TYPE_SMALL = (1);
	public const int ARMY_SIZE_TYPE_NORMAL = (2);
	public const int ARMY_SIZE_TYPE_BIG = (3);
	public const int ARMY_SIZE_TYPE_VERYBIG = (4);
	public const int MAX_HP_SIZE = 3;
	public const int MAX_HPINC_SIZE = 5;
	public const int MAX_BOSSMODE_REWARD = 3;
	/// <summary>
	/// The three string lengths grow as 32, 128 and 512 from STRING1 to STRING3, which is the
	/// reverse of their declaration order.
	/// </summary>
	public const int STRING3_LENGTH = (512);
	public const int STRING2_LENGTH = (128);
	public const int STRING1_LENGTH = (32);
	public const int HIRE_COUNT = 3; 
	public const int VIP_COUNT = 21; 
	public const int COST_COUNT = 4; 
	public const int COST_ITEM_COUNT = 3; 
	public const int LIMIT_COUNT = 5; 
	public const int MAX_RES_NUM = 6;
	public const int MAX_REGION_RES_NUM = 3;
	public const int MAX_REGION_BUILDING_NUM = 7;
	public const int MAX_CAMPUNLOCK_ARMY_NUM = 2;
	public const int MAX_CAMP_COST_RES_NUM = 4;
	public const int CONSUMABLES_PARAM_COUNT = 3;
	public const int MAX_CONSUMABLES_NAME_LENGTH = 32;
	/// <summary>
	/// This follows MAX_ICON_LENGTH, so it is 64, and the next constant follows
	/// MAX_DESCRIBE_LENGTH, so it is 128.
	/// </summary>
	public const int MAX_CONSUMABLES_ICON_LENGTH = MAX_ICON_LENGTH;
	public const int MAX_CONSUMABLES_DESC_LENGTH = MAX_DESCRIBE_LENGTH;
	public const int CONVERSATION_TITLE_LEN = 16;
	public const int CONVERSATION_TEXT_LEN = 200;
	public const int STRING_LENGTH_32 = 32;
	public const int MAX_REWARD_ITEM_TYPE = 5;
	public const int DATA_MAX_DAILY_QUEST_PARA = 5;
	/// <summary>
	/// Twice MAX_DESCRIBE_LENGTH: 128 * 2 = 256.
	/// </summary>
	public const int DATA_MAX_DAILY_QUEST_DESC_LEN = MAX_DESCRIBE_LENGTH * 2;
	public const int MAX_DOTAPVP_LEVEL_NUM = 10;
	public const int MAX_PVPDOTA_REWARD_NUM = 6;
	public const int MAX_DOTAPVP_TOWER_NUM = 8;
	public const int MAX_DOTAPVP_BUFF_NUM = 12;
	public const int MAX_DOTAPVP_MONSTER_NUM = 5;
	public const int MAX_DOTAPVPTIMESTRING_LEN = 64;
	public const int MAX_DOTAPVPMAIL_TITLESTRING_LEN = 64;
	public const int MAX_DOTAPVPMAIL_CONTENTSTRING_LEN = 258;
	/// <summary>
	/// Has the same value, 6, as MAX_PVPDOTA_REWARD_NUM above, but the two are separate constants,
	/// so changing one does not change the other.
	/// </summary>
	public const int MAX_PVPDOTA_REWARD = 6;
	public const int MAX_DOTAPVPTYPE_LEN = 32;
	public const int MAX_DOTAPVP_ROBITNAME_LEN = 64;
	public const int MAX_DOTAPVP_POTRAITURL_LEN = 512;
	/// <summary>
	/// eRankTypeRealTime and eRankTypeDaily are the codes 0 and 1. eRankTypeNum, at 2, equals the
	/// number of those codes, so it can size an array indexed by them or bound a loop over them.
	/// </summary>
	public const int eRankTypeRealTime = (0);
	public const int eRankTypeDaily = (1);
	public const int eRankTypeNum = (2);
	public const int MAX_DROPITEM_NUM = 300; 
	public const int ENDLESS_LEVEL_COUNT = 8; 
	public const int EQUIPMENT_FORGE_ITEM_COUNT = 4; 
	public const int EQUIPMENT_ENHANCE_ITEM_COUNT = 6; 
	/// <summary>
	/// MAX_EQUIPMENT_ICON_LENGTH and MAX_EQUIPMENT_DESC_LENGTH feed MAX_GEM_ICON_LENGTH and
	/// MAX_GEM_DESC_LENGTH further down.
	/// </summary>
	public const int MAX_EQUIPMENT_NAME_LENGTH = (32); 
	public const int MAX_EQUIPMENT_ICON_LENGTH = (64);
	public const int MAX_EQUIPMENT_DESC_LENGTH = (128);
	public const int EQUIP_ENCHANT_LEVEL_LIMIT = 5;
	public const int REWARD_TYPE_COUNT = 20;
	public const int MAX_ENCHANT_ARRAY = 6;
	public const int MAX_EQUIPMENT_ARRAY = 6;
	public const int MAX_GATHER_TIME_NUM = 4;
	public const int MAX_RES_TECHNOLOGY_NUM = 9; 
	public const int MAX_RES_GET_NUM_1 = 5; 
	public const int MAX_ARMY_COUNT = 15;
	public const int MAX_AWARD_COUNT = 10;
	public const int MAX_GEM_NAME_LENGTH = (32);
	/// <summary>
	/// Copies MAX_EQUIPMENT_ICON_LENGTH, giving 64. The next constant doubles
	/// MAX_EQUIPMENT_DESC_LENGTH: 128 * 2 = 256.
	/// </summary>
	public const int MAX_GEM_ICON_LENGTH = (MAX_EQUIPMENT_ICON_LENGTH);
	public const int MAX_GEM_DESC_LENGTH = (MAX_EQUIPMENT_DESC_LENGTH * 2);
	public const int MAX_SKILLNAME_LEN = 32;
	public const int MAX_SKILLDESC_LEN = 128;
	public const int MAX_SKILLICON_LEN = 32;
	public const int MAX_HEROICON_LEN = 32;
	public const int MAX_HERONAME_LEN = 32;
	public const int MAX_HERODESC_LEN = 128;
	public const int MAX_HERO_STAR_COUNT = 6;
	public const int MAX_HERO_STRENGTH_COUNT = 4;
	public const int MAX_ITEM_ICON_PATH_NAME_SIZE = 32;
	public const int MAX_ITEM_DISPLAY_DESC_SIZE = 128;
	public const int MAX_ITEM_NAME_LENGTH = 64;
	public const int ITEM_COMPOSE_MATERIAL_CNT = 4;
	public const int ITEM_FORGING_RES_COST_MAX = 4; 
	public const int ONCE = 0;
	public const int ALWAYS = 1;
	public const int SCENE_NAME_MAX_LENGTH = 32; 
	public const int DISPLAY_NAME_MAX_LENGTH = 32; 
	/// <summary>
	/// TOWER_TYPE_COUNTS is 8, while TOWER_TYPE_COUNT further down is 128; the two names differ
	/// only by the final S.
	/// </summary>
	public const int TOWER_TYPE_COUNTS = 8;				
	public const int BOSS_ICON_NAME_MAX_LENGTH = 32; 
	public const int LEVEL_DESC_NAME_MAX_LENGTH = 128; 
	public const int TUTORIAL_NAME_MAX_LENGTH = 32; 
	public const int AREA_NAME_MAX_LENGTH = 16; 
	public const int AREA_NAME_ICON_MAX_LENGTH = 16; 
	public const int MAX_ITEMHP_SIZE = 3;
	public const int MAX_LEVELDROP_SIZE = 5; 
	public const int MAX_VIDEO_NAME_SIZE = 64; 
	public const int MAX_TIME_STRING_LENGTH = 64;
	public const int MAX_LENGTH_GUIDE_NAME = 32;
	public const int MAX_LENGTH_GUIDE_ICON = 32;
	public const int MAX_LENGTH_GUIDE_DESC = 128;
	public const int MAX_MONSTER_COUNT = 5;
	public const int MAX_ASSISTINTOWER_CNT = 5;
	public const int MAX_EFFECTPATH_CNT = 5;
	public const int MAX_LENGTH_LEVEL_NAME = (128);
	public const int MAX_BTL_INNERBUY_CNT = 3;
	public const int PKGDATA_MAX_LVUPAWARD = 4; 
	public const int UNLOCK_MAX_LENGTH = 32;
	public const int MAX_INSTRUCTION_LENGTH = 128;
	public const int MAX_MAIL_TABLE_LENGTH = 32;
	public const int OP_MAX_LENGTH = 4; 
	public const int MISSION_ICON_NAME_MAX_LENGTH = 20; 
	public const int MISSION_DESCRIBE_MAX_LENGTH = 64; 
	public const int TASK_NAME_MAX_LENGTH = 64; 
	public const int TASK_DESC_MAX_LENGTH = 128; 
	public const int MAX_TASKREWARD_NUM = 10; 
	public const int MAX_UI_JUMP_PARAM_NUM = 64; 
	public const int MAX_ICON_NAME = 64; 
	public const int MAX_NEUTRALHOUSE_FUNCTION_SIZE = 5; 		
	public const int MAX_PROVINGDROP_SIZE = 5; 
	public const int MAX_OPEN_STRING_SIZE = 32; 
	public const int MAX_TIPS_STRING_SIZE = 64; 
	public const int PUREMODE_BOX_STAR_NUM = 3; 
	public const int AREA_ICON_NAME_MAX_LENGTH = 32; 
	public const int PUREMODE_BOX_AWARD_MAX_NUM = 6;
	public const int PUREMODE_AREANAME_MAX_LENGTH = 16; 
	public const int MAX_TIME_LEN = (32);
	public const int MAX_RANK_TEXT_LEN = (32);
	public const int MAX_PVP_LEVEL_NUM = (10);
	public const int MAX_MONSTERICON_LEN = (32);
	public const int MAX_PATHINDEX_LEN = (2);
	/// <summary>
	/// Not the same value as TOWER_TYPE_COUNTS above, which is 8.
	/// </summary>
	public const int TOWER_TYPE_COUNT = 128;
	public const int MAX_BOX_DESC_LEN = 128;
	public const int MAX_PVP_REWARD = 3;
	public const int MAX_PVP_NAME_LEN = 32; 
	public const int MAX_RTPVPMAIL_TITLESTRING_LEN = 128;
	public const int MAX_RTPVPMAIL_CONTENTSTRING_LEN = 256;
	public const int MAX_SKILL_PREFAB_PATH_LEN = 128;
	public const int MAX_SKILL_ANIM_NAME_LEN = 128;
	public const int MAX_SKILL_EXTRA_PARAM_COUNT = 4;		
	public const int MAX_TOWER_ICON_COUNT = 32;
	public const int MAX_TOWER_NAME_COUNT = 32;
	public const int MAX_TOWER_PREFAB_PATH_COUNT = 128;
	public const int MAX_PASSIVE_SKILL_EXTRA_PARAM_COUNT = 6;	
	public const int MAX_SAVE_POWER_PHASE_COUNT = 4;	
	public const int SHARE_DATA_TITLE_SIZE = 32; 
	public const int SHARE_DATA_CONTENT_SIZE = 128; 
	public const int SHARE_DATA_CONFIG_URL_SIZE = 128; 
	public const int SHARE_DATA_TAG_SIZE = 32; 
	public const int SHARE_DATA_MEDIA_ID_SIZE = 80; 
	public const int MAX_BUY_DESC_LENGTH = 128;
	public const int MAX_BUY_NOTIFY_LENGTH = 64;
	public const int MAX_BUY_TAG_LENGTH = 32;
	public const int MAX_TREASURE_DROP_ID_COUNT = 80;
	public const int MAX_TREASURE_TIME_STRING_LENGTH = 32;
	/// <summary>
	/// GRADE_0 to GRADE_2 are the codes 0, 1 and 2, each equal to the digit in its name.
	/// </summary>
	public const int GRADE_0 = (0);
	public const int GRADE_1 = (1);
	public const int GRADE_2 = (2);	
	public const int MAX_BUFF_PREFAB_NAME_LENGTH = 128;
	public const int MAX_ACTIVE_PATTERN_LENGTH = 3; 
	public const int MAX_STORE_NAME_LENGTH = 64; 
	public const int MAX_STORE_REFRESH_TIMES_LENGTH = 6; 
	public const int STORE_RES_MAX = 4; 
	public const int MAX_MONTHCARD_SERVICENAME_SIZE = 32; 
	public const int MAX_MONTHCARD_ICON_SIZE = 32; 
	public const int MAX_MONTHCARD_DESC_SIZE = 128; 
	/// <summary>
	/// The TOWER_TAKE_INFO_ codes run from 0 to 3, DISABLE through MUSTTAKE, in declaration order.
	/// </summary>
	public const int TOWER_TAKE_INFO_DISABLE = (0);		
	public const int TOWER_TAKE_INFO_CANTAKE = (1);		
	public const int TOWER_TAKE_INFO_SUGGEST = (2);		
	public const int TOWER_TAKE_INFO_MUSTTAKE = (3);	
	public const int MAX_TOWER_CREATE_INDEX = (10);		
	/// <summary>
	/// MAX_NAME_SIZE is 32, while MAX_NAME_LENGTH near the top is 64; they are separate constants.
	/// </summary>
	public const int MAX_NAME_SIZE = 32; 
	public const int MAX_DESC_SIZE = 128; 
	public const int TowerMaxSkillCount = 10; 
	/// <summary>
	/// TowerMaxStarCount and MAX_TOWER_STAR_COUNT just below are both 6 but are separate constants,
	/// so editing one leaves the other unchanged.
	/// </summary>
	public const int TowerMaxStarCount = 6;
	public const int MAX_TOWER_ABILITY_RANK_COUNT = 6;
	public const int MAX_TOWER_STAR_COUNT = 6; 
	public const int MAX_TOWER_STRENGTH_COUNT = 4; 
	public const int UI_LOOT_LEVELDIFFICULTY_COUNT = 3;
	public const int UI_LOOT_MAX_COUNT = 3;
	public const int MAX_VIP_PRIVILEGE_PERLEVEL = 30; 
	public const int MAX_PRIVILEGE_MAILTITLE_LEN = 64;
	public const int MAX_PRIVILEGE_MAILCONTENT_LEN = 1024;
	public const int MAX_VIP_REWARD_LEN = 4; 
	public const int WISHPOOL_RES_MAX = 5;
	public const int MAX_WORDS_LENGTH = 160;
	public const int MAX_VOICE_FILE_LENGTH = 32;
	public const int MAX_QUESTION_LENGTH = 48;
	public const int MAX_ANSWER_LENGTH = 256;
	public const int LEVEL_TASK_ID_LENGTH = 3;
	/// <summary>
	/// The MAX_IDIP_ limits run from 4 up to 1500. MAX_IDIP_LEVELCFG_CNT, at 1500, is ten times the
	/// 150 used for the tower, skill, passive skill and buff limits.
	/// </summary>
	public const int MAX_IDIP_LEVELCFG_CNT = 1500;
	public const int MAX_IDIP_TOWERCFG_CNT = 150;
	public const int MAX_IDIP_SKILLCFG_CNT = 150;
	public const int MAX_IDIP_PASSIVE_SKILL_PROPERTY_CNT = 4;
	public const int MAX_IDIP_PASSIVE_SKILLCFG_CNT = 150;
	public const int MAX_IDIP_BUFFCFG_CNT = 150;
	public const int MAX_IDIP_CRITICAL_DAMAGE_SKILLCFG_CNT = 20;
	public const int MAX_IDIP_PVPHEROCFG_CNT = 10;
	};
}
