/*
 * Shared read-only names and limits: fixed names and name prefixes for scene objects, plus a
 * maximum drag box count.
 */
using UnityEngine;

public class SAConst
{
    public static readonly string   AllSceneRootName   = "allscences";
    public static readonly string   SceneRootName      = "allpoints_";

    public static readonly string   NodesRootName      = "nodes";

    /// <summary>
    /// Entries ending in an underscore read as prefixes rather than whole names; BlocksName starts
    /// with a slash.
    /// </summary>
    public static readonly string   PathLineName       = "pathline_";
    public static readonly string   PathLineLinkName   = "link";
    public static readonly string   PathNodeName       = "pathnode";

    public static readonly string   TowerPointName     = "towerpoint_";
    public static readonly string   BornPointName      = "born_";
    public static readonly string   BornArrowPointName = "born_arrow_";
    public static readonly string   EndPointName       = "end_";
    public static readonly string   BuildPointName     = "build_";

    public static readonly string   DragBoxName        = "dragbox_";
    /// <summary>
    /// The only non-string entry; static readonly rather than const, so its value is read at run
    /// time instead of being copied into callers.
    /// </summary>
    public static readonly int      MaxDragBoxCount    = 20;

    public static readonly string   BlocksName         = "/blocks";
    public static readonly string   BlockName          = "block_";
    public static readonly string   BlockAnimationName = "CombinMapAnimation_";

    public static readonly string   MainCityBuildRoot  = "build";
}
