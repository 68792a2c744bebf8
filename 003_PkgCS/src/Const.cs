/*
 * Holds game-wide settings as static fields: mode flags, limits, file and scene-object names, UI
 * colours, frame timing, grid offset tables and display-name tables. Nearly all are readonly and
 * set once when the type initialises. ServerRootUrl and ReleaseVersion are plain statics that
 * other code can reassign at run time. Static initialisers run in textual order, so a field built
 * from others, such as AppPrefix, must stay below its sources.
 */
using UnityEngine;


public class Const
{
    /// <summary>
    /// 内测模式
    /// </summary>
    public readonly static bool BetaMode = false;

    /// <summary>
    /// Debug模式
    /// </summary>
    public readonly static bool DebugMode = true;

    /// <summary>
    /// 内网模式
    /// </summary>
    public readonly static bool InnerNetMode = true;

    /// <summary>
    /// TimeManager的时间间隔
    /// </summary>
    public readonly static int TimerInterval = 1;
    public readonly static int MaxPathNum = 30;
    public readonly static int MaxBornNum = 10;
    public readonly static int MaxEndNum = 10;
    public readonly static int MaxTowerGrid = 15;

    public readonly static TextAsset[] luaScripts;

    /// <summary>
    /// 用户ID
    /// </summary>
    public readonly static string UserId = string.Empty;

    /// <summary>
    /// 项目名
    /// </summary>
    public readonly static string AppName = "StarCraft";

    public readonly static string AppPrefix = AppName + "_";


    /// <summary>
    /// 动画播放速度倍数
    /// </summary>
    public readonly static float AnimationSpeed = 1.0f;

    /// <summary>
    /// 战士队伍人数
    /// </summary>
    public readonly static int PlayerTeamCount = 5;
    /// <summary>
    /// 用来设置帮助文件是否显示
    /// </summary>
    public readonly static bool ShowInfo = false;
    /// <summary>
    /// 音效音量
    /// </summary>
    public readonly static float SoundVolume = 0.7f;
    /// <summary>
    /// 弧度转角度的除数
    /// </summary>
    public readonly static float RadToE = 57.295784f;
    /// <summary>
    ///空军飞行高度 
    /// </summary>
    public readonly static float AirHeight = 3f;

    /// <summary>
    /// 每个武将的装备个数
    /// </summary>
    public readonly static int ActorEquipmentCount = 6;

    public readonly static int MaxChatContentLength = 50;

    /// <summary>
    /// 武将最大阶数
    /// </summary>
    public readonly static byte MaxActorQualityLevel = 12;
    /// <summary>
    /// 每个阶百分比增加数
    /// </summary>
    public readonly static float ActorQualityLevelFactor = 0.25f;

    /// <summary>
    /// 可以升阶数从当前升阶到下一个阶的时候加成公式 y=x*(0.25)^1（y增加值，x当前基础武将属性，0.25为武将最大阶数的倒数）
    /// </summary>
    public readonly static float ActorQualitySectionFactor = 1f;

    /// <summary>
    /// 武将等级获取战力的系数
    /// </summary>
    public readonly static float ActorLevelFactor = 0.025f;

    //Server Root Url
    public readonly static string IntranetServerRootUrl = "ftp://192.168.31.254/";
    public readonly static string InternetServerRootUrl = "http://203.0.113.10/serverlist/a360/";
    public static string ServerRootUrl = "http://203.0.113.10/serverlist/develop/";


    /// <summary>
    /// Server Update List File
    /// </summary>
    public readonly static string UpdateListFile = "updatelist.txt";

    /// <summary>
    /// 内部服务器列表文件名称
    /// </summary>
    public readonly static string ServerListFile = "serverlist.txt";

    /// <summary>
    /// 资源检查许可时间长度
    /// </summary>
    public readonly static float UpdateOutTime = 5.0f;

    public readonly static string AllPointName = "allpoints";

    public readonly static string SceneRootName = "sceneroot_";

    /// <summary>
    /// Scene object names that SAConst holds; NormalLevel reads them here.
    /// </summary>
    public readonly static string AllSceneRootName = SAConst.AllSceneRootName;
    /// <summary>
    /// Copied from SAConst when Const initialises, so each holds the value SAConst had at that
    /// moment.
    /// </summary>
    public readonly static string NodesRootName = SAConst.NodesRootName;

    /// <summary>
    /// Folder of the packaged resource files under the streaming assets (and of their updates).
    /// </summary>
    public readonly static string AssetResFolderName = "assetres";

    public readonly static string DragBoxName = "dragbox";

    public readonly static string ChatFileName = "chatfile";

    public readonly static string TowerSelectFileName = "_towerselect";

    /// <summary>
    /// Same value as PlayerTeamCount.
    /// </summary>
    public readonly static int TeamCount = 5;

    public readonly static Color COLOR_RED = new Color(1, 0, 0);

    /// <summary>
    /// The .0f keeps the division in floating point; 188 / 255 in integers would give 0.
    /// </summary>
    public readonly static Color COLOR_BLUE = new Color(0, 188 / 255.0f, 1);

    public readonly static Color COLOR_WHITE = new Color(1, 1, 1);

    public readonly static Color COLOR_QUALITY_GREEN = new Color(115 / 255.0f, 1, 81 / 255.0f);

    /// <summary>
    /// Same value as COLOR_BLUE.
    /// </summary>
    public readonly static Color COLOR_QUIALITY_BLUE = new Color(0, 188 / 255.0f, 1);

    public readonly static Color COLOR_QUALITY_PERPLE = new Color(204 / 255.0f, 99 / 255.0f, 201 / 255.0f);

    public readonly static Color COLOR_QUIALITY_ORANGE = new Color(1, 99 / 255.0f, 0);

    public readonly static bool ConfigFor3D = true;

    public readonly static string Fever_effect = "fever_effect";

    public readonly static float MaxExistTime = 1e8f;//无限长 单位秒

    public readonly static float timePerFrame = 1f / 30f;//一帧时间 1/30

    /// <summary>
    /// Must agree with timePerFrame, which secondToFrame uses.
    /// </summary>
    public readonly static ulong FramesPerSeconed = 30;//1秒钟的帧数

    /// <summary>
    /// 同时可播放的相同的音效数目
    /// </summary>
    public readonly static int MaxRepeatAudioCount = 2;

    public readonly static ushort MaxPvpDotaCardCnt = 5;

    public static ulong secondToFrame(float time)
    {
        // Rounds to the nearest whole frame: 0.5 s gives 15 frames, and 0.02 s gives 0.6, which
        // rounds to 1.
        return (ulong)Mathf.RoundToInt(time / timePerFrame);
    }

    public readonly static string TowerUpgradeName = "upgrade";


    /// <summary>
    /// Tower技能索引
    /// </summary>
    public readonly static int TowerFeverSkillIndex = 0;


    public static bool ReleaseVersion = true;


	/// <summary>
	/// The index is the numeral's value: entry 0 is a plain zero and entries 1 to 10 are Roman
	/// numerals, so only 0 to 10 can be looked up.
	/// </summary>
	public readonly static string[] RomeNumber = {"0","Ⅰ","Ⅱ","Ⅲ","Ⅳ","Ⅴ","Ⅵ","Ⅶ","Ⅷ","Ⅸ","Ⅹ"};

    public readonly static byte ArmyStartLevel = 1;



    /// <summary>
    /// The four resource item types.
    /// </summary>
    public readonly static PkgCS.ITEM_TYPE[] OreItemType = new PkgCS.ITEM_TYPE[] { PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD, PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN,
                                                                                       PkgCS.ITEM_TYPE.ITEM_TYPE_IRON, PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL };

    /// <summary>
    /// 3x3 neighbourhood as {x, y} offsets, top row first, with the centre {0, 0} at index 4.
    /// </summary>
    public readonly static int[,] jiugong = {
                   { -1, 1 },{ 0, 1 },{ 1, 1 },
	               { -1, 0 },{ 0, 0 },{ 1, 0 },
                   { -1, -1 },{ 0, -1 },{ 1, -1 }
                  };

    /// <summary>
    /// 2x2 block as {x, y} offsets from the origin cell.
    /// </summary>
    public readonly static int[,] Quad = {
                   { 0, 0 },{ 1, 0 }, 
                   { 0, 1 },{ 1, 1}
                  };
    /// <summary>
    /// Single-cell pattern made of just the origin.
    /// </summary>
    public readonly static int[,] One = {
                   { 0, 0 }
                  };

    /// <summary>
    /// Five offsets along x, from -2 to 2 units.
    /// </summary>
    public readonly static Vector3[] fivecolumn = { 
                  Vector3.left*2,Vector3.left,Vector3.zero, Vector3.right,Vector3.right*2
    };


    /// <summary>
    /// Index 0 is empty, and the fourteen building names sit at indices 1 to 14.
    /// </summary>
    public readonly static string[] buildName = { "", "城堡", "学院", "仓库", "大使馆", "锻造熔炉", "地形研究所", "许愿池", "瞭望塔", "战争大厅", "市场", "医院", "修理所","联盟大厅","校场"};

    /// <summary>
    /// Index 0 is empty, and five resource-site names follow at indices 1 to 5.
    /// </summary>
    public readonly static string[] buildNamePlus = {"","铁矿","水晶矿","伐木场","秘银矿","农田"};
}
