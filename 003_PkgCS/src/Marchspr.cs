/*
 * Shows one marching troop as a row of animated sprites. Awake finds the grid and its first sprite
 * and adds a 6-frames-per-second UISpriteAnimation to that sprite, so Awake must run before Show.
 * Show then sets the animation prefix from Marchs.GetKey, sizes sprite 0 to its atlas frame, and
 * clones it until there are count sprites. All sprites share one parent, one rotation and one
 * mirroring.
 */
using UnityEngine;

public class Marchspr : UBehaviorEx
{
    private UIItemGrid _sprits;
    private UISprite _sprits_spr;
    private UISprite[] allSprits;
    public float offSet;
    public int meshSize;
    private UISpriteAnimation _spriteAnimation;
    private float _angle;
    private uint id = 0;
    public ulong troopId = 0;
    /// <summary>
    /// Shared counter across all instances: the first Awake gives id 1, the next gives 2, and so
    /// on.
    /// </summary>
    private static uint uid = 0;

    public UIItemGrid sprits
    {
        get
        {
            return this._sprits;
        }
    }

    public UISprite sprits_spr
    {
        get
        {
            return this._sprits_spr;
        }
    }

    private void DoRegisterItem()
    {
        this._sprits = Util.Get<UIItemGrid>(base.gameObject, "out_sprits");
        this._sprits_spr = Util.Get<UISprite>(base.gameObject, "out_sprits/out_spr");
    }

    private void Awake()
    {
        this.DoRegisterItem();
        // Pre-increment, so no instance ever gets id 0 from this line.
        this.id = ++Marchspr.uid;
        this._spriteAnimation = Util.Add<UISpriteAnimation>(this.sprits_spr.transform);
        this._spriteAnimation.framesPerSecond = 6;
    }

    public override void DoDestroy()
    {
    }

    private void Reset()
    {
        this.allSprits = null;
    }

    public int GetMarchWidth()
    {
        return this.sprits_spr.width;
    }

    /// <summary>
    /// count must be at least 1: index 0 is always written, and with 0 the array is empty and that
    /// write throws.
    /// </summary>
    public void Show(float angle, string name, int count)
    {
        this._angle = angle;
        this.Reset();
        this.allSprits = new UISprite[count];
        this.allSprits[0] = this.sprits_spr;
        this.allSprits[0].name = "spr0";
        if (this._angle > 0f)
            this.allSprits[0].transform.localScale = new Vector3(-1f, 1f, 1f);
        else
            this.allSprits[0].transform.localScale = Vector3.one;
        // The prefix depends on both the name and the angle. Frame "0" below is the first frame
        // under that prefix.
        this._spriteAnimation.namePrefix = Marchs.GetKey(name, this._angle);
        this.allSprits[0].spriteName = this._spriteAnimation.namePrefix + "0";
        // Width and height are copied from the atlas frame, so the sprite shows at its native
        // pixel size.
        this.allSprits[0].width = this.allSprits[0].GetAtlasSprite().width;
        this.allSprits[0].height = this.allSprits[0].GetAtlasSprite().height;
        // Rotates about z by the negated angle. For example, an angle of 30 gives a z rotation of
        // -30.
        this.allSprits[0].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, this._angle * -1f);
        // For example, a meshSize of 64 gives a cellWidth of 32. The integer is divided as a
        // float, so an odd size keeps its half.
        this.sprits.cellWidth = this.meshSize / 2f;
        for (int index = 1; index < count; ++index)
        {
            // Sprite 0 is set up before this loop, so each clone starts from its sprite name and
            // size.
            this.allSprits[index] = UnityEngine.Object.Instantiate((Object)this.sprits_spr) as UISprite;
            this.allSprits[index].name = "spr" + index;
            this.allSprits[index].transform.parent = this.allSprits[0].transform.parent;
            this.allSprits[index].transform.localPosition = Vector3.zero;
            // The scale is reset to one first and then mirrored below when the angle is positive,
            // which matches sprite 0.
            this.allSprits[index].transform.localScale = Vector3.one;
            this.allSprits[index].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, this._angle * -1f);
            if (this._angle > 0f)
                this.allSprits[index].transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
}
