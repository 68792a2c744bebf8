/*
 * FlyObjData extended with sprite settings; a set uiSpirte takes priority over the name-based
 * fields.
 */
using UnityEngine;

public class FlySpriteData : FlyObjData
{
	public string spriteName = null;
	public string spriteAtlasName = null;
	public int width = 0;
	public int height = 0;
	public int depth = 0;
	public UIAtlas spriteAtlas = null;
	public UISprite uiSpirte = null;
}
