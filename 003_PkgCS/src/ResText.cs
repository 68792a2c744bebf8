/*
 * Text resource that, on Init, loads the asset named resName from its bundle and keeps the asset's
 * text; until then GetText returns an empty string.
 */
using UnityEngine;

/// <summary>
/// Res对象"文本", 可根据须要重命名
/// </summary>
public class ResText : ResObj
{
    public ResText(string name)
        : base(name, ResType.Res_TXT)
    {
        text = "";
    }

	public void Init(ResBundle bundle)
	{
		base.Init(bundle);

        TextAsset ta = bundle.GetBundle().Load(resName) as TextAsset;
        text = ta.text;
	}

    public string GetText()
    {
        return text;
    }

    protected string text;
}
