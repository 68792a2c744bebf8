/*
 * Wraps a bundle's main asset as a Texture and caches it on the bundle, so later wrappers of the
 * same bundle reuse it.
 */
using UnityEngine;

public class ResTexture : ResObj
{
	
	
	public Texture texture;
	
	public ResTexture(string name)
		:base(name,ResType.Res_Bundle)
	{
		texture = null;
	}
	
	public void Init(ResBundle rb)
	{

		base.Init (rb);
		if(null!= rb)
		{
			if(null == rb.texture)
			{
			texture = rb.texture = (rb.GetBundle().mainAsset as Texture);
			}
			else
				texture = rb.texture;
		}


		if(null == texture)
		{
			ssLogger.LogError("Error Texture Init " + resName);
		}
	}
	
	/// <summary>
	/// Only drops the reference; the texture itself stays with the bundle.
	/// </summary>
	protected override void DisposeManaged ()
	{
		
		texture = null;
	}
	
	
}
