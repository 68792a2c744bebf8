/*
 * Shows a timed hint for a world position. Each FixedUpdate advances a tick counter, fills the Prg
 * sprite with the elapsed fraction, and re-projects the stored world point through the main camera
 * into UI space. When that point falls outside the W by H half-extents, the hint is pulled back to
 * the nearest edge and the arrow is turned toward the point. Reset must run first; once the count
 * runs out, the object deactivates itself.
 */
using System;
using UnityEngine;


public class MonsterHint : UBehaviorEx
{
    private Vector3 _pos = new Vector3(0, 0, 0);
    private float W = 568;
    private float H = 320;

    public UISprite Prg;
    public UISprite Arrows;

    ulong CounttimeF;
    ulong _NowTimeF;
    bool Flag = false;

    void Awake()
    {
        Prg = gameObject.transform.FindChild("Prg").GetComponent<UISprite>();
        Arrows = gameObject.transform.FindChild("arrows").GetComponent<UISprite>();
    }

    public void FixedUpdate()
    {
        _NowTimeF++;
        if (Flag)
            return;
        // With CounttimeF at 100, DoWork runs for ticks 1 to 99 (fill 0.01 to 0.99). Tick 100
        // hides the object, and Flag stops further work until Reset.
        if ((float)CounttimeF - _NowTimeF > 0)
        {
            DoWork(_NowTimeF);
        }
        else
        {
            NGUITools.SetActive(gameObject,false);
            Flag = true;
        }
    }
    public void DoWork(ulong NowTimeF)
    {
        Prg.fillAmount = (float)NowTimeF / CounttimeF;
        Vector3 v = Camera.main.WorldToScreenPoint(_pos);
        v.z = 0;
        this.transform.position = UICamera.mainCamera.ScreenToWorldPoint(v);

        this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, 0);
        Vector3 localPos = this.transform.localPosition;

        if (!Isinclude(localPos))
        {
            NGUITools.SetActive(Arrows.gameObject, true);
            // Scaling by W/|x| moves the point onto the vertical screen edge; for localPos = (1136, 160)
            // this gives (568, 80).
            Vector3 direction_x = Vector3.Lerp(new Vector3(0, 0, 0), localPos, W / Math.Abs(localPos.x));
            // Vector3.Lerp clamps t to 1, so an axis already inside its bound leaves localPos
            // unchanged. For (100, 640) this gives (50, 320) against an unscaled (100, 640), and
            // the shorter vector wins.
            Vector3 direction_y = Vector3.Lerp(new Vector3(0, 0, 0), localPos, H /Math.Abs( localPos.y));

            if (Vector3.Distance(direction_x, new Vector3(0, 0, 0)) > Vector3.Distance(direction_y, new Vector3(0, 0, 0)))
                this.transform.localPosition = direction_y;
            else
                this.transform.localPosition = direction_x;
            NGUITools.SetActive(Arrows.gameObject, true);
            Vector3 Arrowsw = this.transform.localPosition;
            Vector2 NowPos = new Vector2(Arrowsw.x, Arrowsw.y);
            Vector2 DircetionPos = new Vector2(localPos.x, localPos.y);
            // Vector2.Angle is unsigned (0 to 180), so it is negated below the horizontal to give
            // a signed z rotation.
            float Angle = (float)GetAngle(Vector2.right, DircetionPos);
            if (DircetionPos.y < 0)
                Angle = -Angle;
            Debug.LogError(Angle);
            Arrows.transform.localRotation = Quaternion.Euler(0, 0, Angle);
        }
        else
            NGUITools.SetActive(Arrows.gameObject, false);
    }

    public void Reset(float time,Vector3 pos)
    {
        Flag = false;
        _NowTimeF = 0;
        CounttimeF = Const.secondToFrame(time);
        // The world position is kept so DoWork can re-project it every tick and follow camera
        // movement.
        _pos = pos;
        pos = Camera.main.WorldToScreenPoint(pos);
        pos.z = 0;
        pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
        this.transform.position = pos;
    }
    //屏幕范围检测
    public bool Isinclude(Vector3 pos)
    {
        if (Math.Abs(pos.y) < H && Math.Abs(pos.x) < W)
            return true;
        else
            return false;
    }
    //得到该箭头应该指向的角度
    public double GetAngle(Vector2 a, Vector2 b)
    {
        return Vector2.Angle(a, b);
    }

}
