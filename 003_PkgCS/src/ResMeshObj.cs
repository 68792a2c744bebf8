/*
 * Holds one mesh instance cloned from a bundle prefab, along with the position, facing, scale and
 * active flag to apply to it. Set stores those values, forcing the object hidden when the base
 * isUsing flag is off, and Refresh writes them to the transform. The TextureColor setter records
 * the first renderer's colour in originalColors before tinting all renderers. ResetRes uses that
 * first entry to undo the tint when it moves the object under the manager's cache transform and
 * switches the listed shaders back.
 */
using System;
using System.Collections.Generic;

public class ResMeshObj : ResObj
{
    public UnityEngine.GameObject _obj;
    private UnityEngine.Vector3 _pos;
    private UnityEngine.Vector3 _faceto;
    private UnityEngine.Vector3 _scale;
    private bool _active;

    //是否加载摄影机动画文件
    public bool bAnimationInit;

    public ResMeshObj(string name)
        : base(name, ResType.Res_Bundle)
    {
        _obj = null;
    }

    public bool IsValid()
    {
        return _obj != null;
    }
    /// <summary>
    /// The getter reads only the first renderer found, while the setter tints all of them. Each set
    /// appends another entry to originalColors, so index 0 stays the colour from before the first
    /// tint.
    /// </summary>
    public UnityEngine.Color TextureColor
    {
        get
        {
            UnityEngine.Renderer renderer = _obj.GetComponentInChildren<UnityEngine.Renderer>();
            return renderer.material.color;
        }
        set
        {
            UnityEngine.Renderer[] renderers = _obj.GetComponentsInChildren<UnityEngine.Renderer>();
            if (null != renderers)
            {
                if (renderers.Length > 0)
                    originalColors.Add(renderers[0].material.color);

                for (int i = 0, count = renderers.Length; i < count; i++)
                {
                    renderers[i].material.color = value;
                }
            }
        }
    }
    public List<UnityEngine.Color> originalColors = new List<UnityEngine.Color>();

    /// <summary>
    /// A null bundle or a missing prefab only logs an error; the parent is applied only when both
    /// it and the clone exist.
    /// </summary>
    public virtual void Init(ResBundle rb, UnityEngine.Transform parent = null)
    {
        base.Init(rb);
        if (rb != null && null != rb.GetBundle())
        {
            UnityEngine.Object prefab = rb.GetBundle().Load(resName, typeof(UnityEngine.GameObject));
            if (null != prefab)
                _obj = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
            
        }
        if (null == _obj)
            ssLogger.LogError("Error Mesh Init " + resName, new object[0]);

        if (null != parent && null != _obj)
            _obj.transform.parent = parent;
    }

    public void Set(UnityEngine.Vector3 pos, UnityEngine.Vector3 faceto, UnityEngine.Vector3 scale, bool active)
    {
        _pos = pos;
        _scale = scale;
        _faceto = faceto;
        _active = active;
        if (!isUsing)
            _active = false;
        Refresh();
    }

    public void Refresh()
    {
        if (null != _obj)
        {
            _obj.transform.localPosition = _pos;
            _obj.transform.localScale = _scale;
            // These are local values, relative to whatever parent Init or ResetRes set.
            _obj.transform.localRotation = UnityEngine.Quaternion.LookRotation(_faceto);
            _obj.SetActive(_active);
        }
    }

    public override void ResetRes()
    {
        if (null != _obj)
        {
            _active = false;
            if (null != SingletonObj<ResManager>.Get())
                _obj.transform.parent = SingletonObj<ResManager>.Get().cashTransform;
            if (resName=="siwangqishi")
            {
                UnityEngine.Debug.Log("siwangqishi");
            }

            UnityEngine.Renderer renderer = _obj.GetComponentInChildren<UnityEngine.Renderer>();
            //开启了高光的模型，在切换出对象缓存池的时候要恢复shader到顶点光照，避免多倍高光叠加
            if (renderer != null && renderer.material != null && renderer.material.shader!=null && (renderer.material.shader.name.Equals("Hero/Hero_Show") || renderer.material.shader.name.Equals("Custom/Alpha_TwoTexAdd")))
            {
                SingleObj<UIModelMgr>.Inst.SetMaterial(this, "Self-Illumin/Diffuse", null,null);

                // Restores the colour recorded before the first tint.
                if (originalColors.Count > 0)
                    TextureColor = originalColors[0];
            }
            
            _obj.SetActive(_active);
          

        }
    }

    protected override void DisposeManaged()
    {
        if (null != _obj)
            UnityEngine.Object.DestroyImmediate(_obj);
    }

    public override UnityEngine.Transform GetTransform()
    {
        if (null != _obj)
            return _obj.transform;
        return null;
    }

    

}
