/*
 * Static UI helpers for a transform hierarchy: activating a whole subtree and finding a descendant
 * by name, plus startup and reset hooks for game data.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

public static class vdUIUtility
{
    public static void ForceSetActiveRecursively(Transform t, bool isActive)
    {
        if (t == null)
            return;
        // Each node is set before its children, depth first, so every descendant's own active flag
        // changes, not just the root's.
        t.gameObject.SetActive(isActive);
        for (int i = 0; i < t.childCount; ++i)
        {
            ForceSetActiveRecursively(t.GetChild(i), isActive);
        }
    }

    // initialize the whole game to exclude slow startup when first used
    public static void Init()
    {
        GlobalConfig tempCfg = Singleton<GlobalConfig>.Instance();
        ResDataManager manager = ResDataManager.Instance;
        LevelDataManager levelDataManager = ResDataSingleton<LevelDataManager>.Instance();
    }

    public static void Reset()
    {
        // Reset only forwards to CardPack.Reset.
        CardPack.Reset();
    }

    /// <summary>
    /// 递归查找父节点下指定名称的子节点
    /// </summary>
    public static Transform FindChildRecursive(Transform parent, string name)
    {
        if (parent != null)
        {
            int childCount = parent.childCount;
            for (int i = 0; i < childCount; ++i)
            {
                // The search is depth first: a child is checked, then its subtree, before the next
                // sibling, so the first match in that order wins. A null parent or no match gives
                // null.
                Transform child = parent.GetChild(i);
                if (name == child.gameObject.name)
                {
                    return child;
                }
                Transform ret = vdUIUtility.FindChildRecursive(child, name);
                if (ret != null)
                    return ret;
            }
        }
        return null;
    }
}
