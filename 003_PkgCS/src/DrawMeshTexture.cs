/*
 * Holds a render texture and a list of mesh objects; all four lifecycle overrides are empty, so
 * this code itself draws nothing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 绘制资源到一个贴图上
/// </summary>
public class DrawMeshTexture : UBehaviorEx
{
    public RenderTexture texture;                // 存储资源贴图
    public List<ResMeshObj> meshList;            // 绘制的对象

    #region U3D面板函数
    public override void DoStart()
    {
    }

    public override void DoUpdate()
    {
    }

    public override void DoAwake()
    {
    }

    public override void DoDestroy()
    {
    }


    #endregion
}
