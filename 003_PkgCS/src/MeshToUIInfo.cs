/*
 * Holds a position, rotation and scale for a mesh and applies them when SetMesh receives a loaded
 * mesh object. SetMesh then either fits effects to bones listed in the mesh's MeshInfo or, when
 * needDark is set, turns the mesh black. PushEffect puts each effect on the mesh's layer and
 * tracks it. Reset later sends every tracked effect and the mesh to ResManager to be destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class MeshToUIInfo
{
    public Vector3      postion;
    public Quaternion   rotation;
    public Vector3      scale;
    public ResMeshObj   mesh;
    public Transform    parent;
    public string       meshName;
    public int          index;
    public bool         needDark;
    
    List<ResEffect> effectList = new List<ResEffect>();

    public BuildInfo buildInfo;

    /// <summary>
    /// Stores the position so a mesh set later picks it up, and also moves the current mesh if
    /// there is one.
    /// </summary>
    public void SetPostion(Vector3 pos)
    {
        postion = pos;
        if (null != mesh)
        {
            mesh._obj.transform.position = pos;
        }
    }

    public void SetActive(bool bActive)
    {
        if (null != mesh)
        {
            mesh._obj.SetActive(bActive);
        }
    }

    /// <summary>
    /// Moves the effect onto the mesh's layer only when a mesh object is present. Either way the
    /// effect is added to the list, so Reset destroys it later.
    /// </summary>
    public void PushEffect(ResEffect effect)
    {
        if (mesh != null && null != mesh._obj)
        {
            int layer = mesh._obj.layer;
            Util.ChangeLayer(effect._obj, layer);
        }
        effectList.Add(effect);
    }

    /// <summary>
    /// A null mesh or one without an object is ignored, and the previous mesh is kept.
    /// </summary>
    public void SetMesh(ResMeshObj resmesh)
    {
        if (null != resmesh && null != resmesh._obj)
        {
            mesh = resmesh;
            
            mesh._obj.transform.position = postion;
            mesh._obj.transform.localScale = scale;
            mesh._obj.transform.rotation = rotation;
            mesh._obj.SetActive(true);
            MeshInfo meshinfo = mesh._obj.GetComponent<MeshInfo>();
            if (!needDark)
            {
                if (null == meshinfo)
                { return; }

                if (string.IsNullOrEmpty(meshinfo.boneName) || string.IsNullOrEmpty(meshinfo.effectname))
                { return; }

                string[] boneArray = meshinfo.boneName.Split(',');
                string[] effectArray = meshinfo.effectname.Split(',');

                // Bones and effects are paired by their position in each list. For example, "a,b"
                // with "x,y" loads x on a and y on b. If the counts differ, such as "a,b" with
                // "x", nothing is loaded. Empty entries are skipped.
                if (boneArray.Length == effectArray.Length)
                {
                    for (int i = 0; i < boneArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(boneArray[i]) && !string.IsNullOrEmpty(effectArray[i]))
                        {
                            Util.MeshLoadEffect(this, effectArray[i], boneArray[i], scale, -1f);
                        }
                    }
                }
            }
            else 
            {
                MakeDark();
            }
        }
    }

    /// <summary>
    /// Reaches only the direct children of the mesh and assumes a mesh is set. Reading .material
    /// gives each renderer its own copy of its material before it is turned black.
    /// </summary>
    public void MakeDark()
    {
        for (int i = 0; i < mesh._obj.transform.childCount; i++)
        {
            SkinnedMeshRenderer meshRenderer = mesh._obj.transform.GetChild(i).gameObject.GetComponent<SkinnedMeshRenderer>();
            if (meshRenderer != null)
            {
                meshRenderer.material.color = Color.black;                
            }
        }
    }
    /// <summary>
    /// Returns the transform fields to their defaults and destroys the effects before the mesh.
    /// needDark, index, parent and buildInfo keep their values.
    /// </summary>
    public void Reset()
    {
        postion = Vector3.zero;
        rotation = Quaternion.identity;
        scale = Vector3.one;
        meshName = null;

        foreach (ResEffect effect in effectList.Where(effect => null != effect))
        {
            SingletonObj<ResManager>.Get().DestroyRes(effect, false);
        }
        if (null != mesh)
        {
            SingletonObj<ResManager>.Get().DestroyRes(mesh, false);
            mesh = null;
        }
        effectList.Clear();
    }
}
