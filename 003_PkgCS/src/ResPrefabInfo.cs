/*
 * Data classes describing an exported prefab: the prefab resources it depends on and, for each
 * attached script, its object path and field values. ResPrefabInfoConst decides which component
 * types export skips and which field types are stored as references.
 */
using System.Collections.Generic;

/// <summary>
/// One stored field: type, name and value as text, plus flags for reference and array values.
/// </summary>
public class ExportFieldInfo
{
    public string type;
    public string value;
    public string name;
    public bool reference;
    public bool array;

}

public class ExportScriptInfo
{
    public string scriptName;
    public string objectPath;
    public bool addScript;

    public void PushFieldInfo(ExportFieldInfo info)
    {
        fieldinfos.Add(info);
    }

    public List<ExportFieldInfo> fieldinfos = new List<ExportFieldInfo>();
}


public class PrefabInfos
{
    public int version = 1;
    //我依赖的资源名 其中只包含prefab 资源名
    public List<string> dependentRes = new List<string>();
    //我挂载的脚本信息
    public List<ExportScriptInfo> scriptInfos = new List<ExportScriptInfo>();

    /// <summary>
    /// Clears both lists but keeps version.
    /// </summary>
    public void Reset()
    {
        dependentRes.Clear();
        scriptInfos.Clear();
    } 

    public void PushDepenedence(string resname)
    {
        // A linear scan keeps each name once; adding a name already present does nothing.
        foreach (var v in dependentRes)
        {
            if (resname == v)
                return;
        }
        dependentRes.Add(resname);
    }
    public void PushScriptInfo(ExportScriptInfo scriptinfo)
    {
        scriptInfos.Add(scriptinfo);
    }

}
public class ResPrefabInfoConst
{
    //依赖类型的过滤
    public static bool ExportFilter(System.Type type)
    {
        // Returns false for the listed UI, tween, Transform and PlayMakerFSM types and true for
        // every other type.
        bool result = true;

        if (type == typeof(UIPanel) ||
            type == typeof(UIButton) ||
            type == typeof(UIEventListener) ||
            type == typeof(UIToggle) ||
            type == typeof(UIGrid) ||
            type == typeof(UIInput) ||
            type == typeof(TweenAlpha) ||
            type == typeof(TweenColor) ||
            type == typeof(TweenScale) ||
            type == typeof(TweenRotation) ||
            type == typeof(TweenPosition) ||
            type == typeof(UIButtonScale) ||
            type == typeof(UIScrollView) ||
            type == typeof(UIDragScrollView) ||
            type == typeof(UIPlaySound) ||
            type == typeof(UnityEngine.Transform) || 
            type == typeof(UIProgressBar) ||
            type == typeof(UIWidget) || 
            type == typeof(UIAnchor) || 
            type == typeof(UITable) || 
            type == typeof(UISlider) ||
            type == typeof(UIScrollBar) ||
            type == typeof(UIButtonColor)||
            type == typeof(PlayMakerFSM))
            result = false;

        return result;
    }
    // 所有属性引用类型
    public static bool IsRefrenceValue(System.Type type)
    {
        // True for every type ExportFilter rejects, for the listed widget and GameObject types,
        // and for any Component subclass. For example, UILabel or any MonoBehaviour script gives
        // true, while string gives false.
        if (!ExportFilter(type)
            || type == typeof(UITexture) ||
                type == typeof(UISprite) ||
                type == typeof(UnityEngine.GameObject) ||
                type == typeof(UILabel) ||
                type == typeof(UIItemGrid) ||
                type == typeof(UIPopupList) ||
                type.IsSubclassOf(typeof(UnityEngine.Component))
          ) return true;
        return false;
    }


}
