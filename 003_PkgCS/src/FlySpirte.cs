/*
 * A FlyObj that shows an NGUI UISprite while it flies. DoStart runs the base movement setup, then
 * finds or adds a UISprite and fills it either by copying a template UISprite or from a sprite
 * name plus an atlas, given directly or looked up by name through ResManager. If neither path
 * yields a sprite, the object destroys itself. Positive width, height and depth values then
 * override the sprite's size and depth.
 */
using UnityEngine;
using System.Collections;

public class FlySpirte : FlyObj 
{
	public string spriteName = null;
	public string spriteAtlasName = null;
	public int width = 0;
	public int height = 0;
	public int depth = 0;
	public UISprite uisprite = null;
	public UIAtlas spriteAtlas = null;

	private UISprite thisSprite = null;

	public override void DoStart ()
	{
		base.DoStart ();
		thisSprite = gameObject.GetComponent<UISprite>();
		if (null == thisSprite)
			thisSprite = gameObject.AddComponent<UISprite>();
		if (!SetSprite())
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		
		// Only positive values override, so 0 keeps the template's or default size and depth.
		if (width > 0)
			thisSprite.width = width;
		if (height > 0)
			thisSprite.height = height;
		if (depth > 0)
			thisSprite.depth = depth;
	}

	public virtual bool SetAtlas()
	{
		if (null != spriteAtlas)
		{
			thisSprite.atlas = spriteAtlas;
			return true;
		}
		if (null == spriteAtlasName)
			return false;
		spriteAtlas = LoadLUIAtlas (spriteAtlasName);
		if (null == spriteAtlas)
			return false;
		thisSprite.atlas = spriteAtlas;
		return true;
	}


	public virtual bool SetSprite()
	{
		// A template sprite takes priority over the name and atlas fields.
		if (null != uisprite)
		{
			thisSprite.atlas = uisprite.atlas;
			thisSprite.spriteName = uisprite.spriteName;
			thisSprite.depth = uisprite.depth;
			thisSprite.width = uisprite.width;
			thisSprite.height = uisprite.height;
			return true;
		}
		if (null == spriteName)
			return false;
		if (!SetAtlas())
			return false;
		thisSprite.spriteName = spriteName;
		return true;
	}


	public virtual UIAtlas LoadLUIAtlas(string atlsname)
	{
		// Returns the atlas of the first ResAtlas found under that name, or null if none.
		ArrayList objList = SingletonObj<ResManager>.Get ().FindResObjs (atlsname);
		foreach (System.Object obj in objList) 
		{
			ResAtlas resatlas= obj as ResAtlas;
			if(null != resatlas)
			{
				return resatlas.atlas;
			}
		}
		return null;
	}

	public override void DataToThis (FlyObjData flyObjData)
	{
		base.DataToThis (flyObjData);
		// The base fields are copied whatever the data type; sprite fields only when the data is a
		// FlySpriteData.
		FlySpriteData flySpirteData = flyObjData as FlySpriteData;
		if (null == flySpirteData)
			return;
		spriteName = flySpirteData.spriteName;
		spriteAtlasName = flySpirteData.spriteAtlasName;
		width = flySpirteData.width;
		height = flySpirteData.height;
		depth = flySpirteData.depth;
		spriteAtlas = flySpirteData.spriteAtlas;
		uisprite = flySpirteData.uiSpirte;
	}
}
