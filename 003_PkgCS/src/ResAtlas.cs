/*
 * Wraps a bundle's UIAtlas as a resource and can build a second "_cut" atlas that reuses its
 * sprites but draws through a copied material with another shader. Init takes the atlas from the
 * bundle and stores it back on the bundle, so the component lookup runs once per bundle. The
 * atlasCut getter builds the second atlas on first read, and only when needCreatCut is set.
 * Dispose destroys only that built atlas, because the original comes from the bundle.
 */
using UnityEngine;

public class ResAtlas : ResObj
{
    UIAtlas _atlas;
    UIAtlas _atlasCut;
    /// <summary>
    /// Must be true before atlasCut is first read, or the getter returns null.
    /// </summary>
    public bool needCreatCut;

    public ResAtlas(string name)
        : base(name, ResType.Res_Bundle)
    {
        _atlas = null;
    }

    public void Init(ResBundle rb)
    {
        base.Init(rb);
        if (null != rb)
        {
            if (null == rb.GetBundle())
                ssLogger.Log("Error ResAtlas " + resName);

            // A later ResAtlas on the same bundle takes the else branch and reuses the cached
            // atlas.
            if (null == rb.atlas)
            {
                float t = Time.realtimeSinceStartup;

                var go = rb.GetBundle().mainAsset as GameObject;
                if (null != go)
                    _atlas = rb.atlas = go.GetComponent<UIAtlas>();
                Debug.Log("++++++++++ResAtlas  Init " + resName + " : " + (Time.realtimeSinceStartup - t));
            }
            else
            {
                _atlas = rb.atlas;
            }
        }

        if (null == _atlas)
            ssLogger.LogError("Error ResAtlas Init " + resName);
    }

    public UIAtlas atlas
    {
        get
        {
            return _atlas;
        }
    }

    public UIAtlas atlasCut
    {
        get
        {
            if (null == _atlasCut)
                GenAtlasCut();
            return _atlasCut;
        }
    }

    public void GenAtlasCut()
    {
		if (null == _atlasCut && needCreatCut)
		{
			_atlasCut =Util.CreateUObj<UIAtlas>();
			_atlasCut.name = atlas.name + "_cut";
			_atlasCut.spriteList = _atlas.spriteList;
			// The material is copied, so changing its shader and parameters leaves the source
			// atlas's rendering unchanged.
			_atlasCut.spriteMaterial = new Material(_atlas.spriteMaterial);
			_atlasCut.spriteMaterial.name = _atlas.spriteMaterial.name + "_cut";
			_atlasCut.spriteMaterial.shader = Shader.Find("Unlit/Spec Colored Masked");
			// Reads the first sprite and texture slot 0, so the source atlas needs at least one
			// sprite and a texture.
			_atlasCut.spriteMaterial.SetInt("_Width", _atlas.spriteList[0].width + 1);
			_atlasCut.spriteMaterial.SetInt("_Height", _atlas.spriteList[0].height + 1);
			_atlasCut.spriteMaterial.SetInt("_AtlasWidth", _atlas.spriteMaterial.GetTexture(0).width);
			_atlasCut.spriteMaterial.SetInt("_AtlasHeight", _atlas.spriteMaterial.GetTexture(0).height);

			Util.AddToDontDestroy(_atlasCut.transform);
		}

    }

    protected override void DisposeManaged()
    {
        if (null != _atlasCut)
        {
            UnityEngine.Object.DestroyObject(_atlasCut);
            _atlasCut = null;
        }

        _atlas = null;
    }
}
