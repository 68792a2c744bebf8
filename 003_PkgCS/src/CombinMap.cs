/*
 * CombinMapByStr picks and shows the two blocks and empties levels, which then holds the
 * PVPDotaLevel instances told of each step. Init then finds the animation holders and records the
 * camera, StartInitMap seats the blocks, and StartCombinMap plays the animation. mCombining is the
 * only link between StartCombinMap and Update: Update polls the animation each frame and, when it
 * stops, calls StartCombinAnimationFinished. That call clears the flag, so the levels are told
 * once. The camera pose is recorded only in Init, so ResetCamera depends on Init having run.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 塔防 PVP 的拼合地图，挂在场景的 "_CombinMap" 上：其下 blocks/block_地图ID 为各张地图块，
/// m_blocka 为自己一方、m_blockb 为对手一方。两块放在拼合动画 CombinMapAnimation_1 的 left / right 下，
/// 动画把两块拼到一起；拼好后两个关卡（levels）才读取块内的场景点。
/// </summary>
public class CombinMap : MonoBehaviour
{
    /// <summary>
    /// Name of the scene root; the blocks parent is found by appending SAConst.BlocksName to it.
    /// </summary>
    private const string RootName = "_CombinMap";

    public Transform m_blocka = null;
    public Transform m_blockb = null;
    public List<PVPDotaLevel> levels = new List<PVPDotaLevel>();
    /// <summary>
    /// Init 已做过：每张地图只做一次。
    /// </summary>
    public bool Play = false;

    private Animation mAnimation = null;
    private Transform mLeft = null;
    private Transform mRight = null;
    private Vector3 mCameraPos;
    private Quaternion mCameraRot;
    private bool mCombining = false;

    /// <summary>
    /// 按双方的地图 ID 取出两个地图块，其余块隐藏；双方同一张图时（如设置防守）对手一方用它的副本。
    /// </summary>
    public static CombinMap CombinMapByStr(ushort mapa, ushort mapb)
    {
        GameObject root = Util.FindObj(RootName);
        GameObject blocks = Util.FindObj(RootName + SAConst.BlocksName);
        // Without the root or the blocks parent there is no map, and null is returned.
        if (null == root || null == blocks)
            return null;
        CombinMap map = root.GetComponent<CombinMap>();
        if (null == map)
            map = root.AddComponent<CombinMap>();
        map.levels.Clear();
        map.m_blocka = Util.FindTransfrom(blocks.transform, SAConst.BlockName + mapa);
        map.m_blockb = Util.FindTransfrom(blocks.transform, SAConst.BlockName + mapb);
        // When both IDs name the same block, the copy becomes block b, so each side has its own
        // object to parent.
        if (null != map.m_blocka && map.m_blocka == map.m_blockb)
        {
            GameObject copy = Object.Instantiate(map.m_blocka.gameObject);
            copy.name = map.m_blocka.name;
            copy.transform.SetParent(blocks.transform, false);
            map.m_blockb = copy.transform;
        }
        // Only the two chosen blocks stay active; the copy, added under blocks, stays active as
        // block b.
        foreach (Transform block in blocks.transform)
            block.gameObject.SetActive(block == map.m_blocka || block == map.m_blockb);
        return map;
    }

    /// <summary>
    /// 路径 4 到 6 是一方地图块自己的分线（精英怪走的线），其余是两块拼接的线。
    /// </summary>
    public static bool IsElietPathLine(int path)
    {
        return path >= 4 && path <= 6;
    }

    /// <summary>
    /// 找到拼合动画和它的 left / right，记下镜头的初始位置（ResetCamera 回到这里）。
    /// </summary>
    public void Init()
    {
        // The animation object's name is SAConst.BlockAnimationName with 1 appended; when it is
        // missing, mAnimation stays null and StartCombinMap finishes at once.
        GameObject anim = Util.FindObj(SAConst.BlockAnimationName + 1, false);
        if (null != anim)
        {
            mAnimation = anim.GetComponent<Animation>();
            mLeft = Util.FindTransfrom(anim.transform, "left", false);
            mRight = Util.FindTransfrom(anim.transform, "right", false);
        }
        if (null != Camera.main)
        {
            mCameraPos = Camera.main.transform.position;
            mCameraRot = Camera.main.transform.rotation;
        }
    }

    /// <summary>
    /// 拼合前的地图：动画回到开头，自己一块放进 left、对手一块放进 right，然后通知两个关卡。
    /// </summary>
    public void StartInitMap()
    {
        // Clears any combine in progress, so Update does not report a finish for an animation
        // stopped here.
        mCombining = false;
        if (null != mAnimation)
            mAnimation.Stop();
        PutBlock(m_blocka, mLeft);
        PutBlock(m_blockb, mRight);
        foreach (PVPDotaLevel level in levels)
            level.TransformInitOver();
    }

    /// <summary>
    /// 自己一块回到拼合地图中它的位置（left 下）。
    /// </summary>
    public void ChangeBlockA2DMap()
    {
        PutBlock(m_blocka, mLeft);
    }

    /// <summary>
    /// 两块回到各自位置后播放拼合动画，播完（Update 中查看）即 StartCombinAnimationFinished。
    /// </summary>
    public void StartCombinMap()
    {
        PutBlock(m_blocka, mLeft);
        PutBlock(m_blockb, mRight);
        // Animation.Play returns false when there is no clip to play, and then the finish is
        // reported at once instead of waiting in Update.
        if (null == mAnimation || !mAnimation.Play())
        {
            StartCombinAnimationFinished();
            return;
        }
        mCombining = true;
    }

    private void Update()
    {
        // mCombining is set only after a successful Play, so mAnimation is not null here.
        if (mCombining && !mAnimation.isPlaying)
            StartCombinAnimationFinished();
    }

    /// <summary>
    /// 地图已拼好（回放时直接调用）：两个关卡读取场景点。
    /// </summary>
    public void StartCombinAnimationFinished()
    {
        mCombining = false;
        foreach (PVPDotaLevel level in levels)
            level.CombinAnimationFinished();
    }

    /// <summary>
    /// 开场表演期间镜头不可拖动，EnableDragBox 再打开。
    /// </summary>
    public void OnFightStart()
    {
        SetDragEnable(false);
    }

    public void EnableDragBox()
    {
        SetDragEnable(true);
    }

    /// <summary>
    /// 关掉地图上的光效（开场表演前）。
    /// </summary>
    public void DisableEffects()
    {
        foreach (ParticleSystem effect in GetComponentsInChildren<ParticleSystem>())
            effect.gameObject.SetActive(false);
    }

    /// <summary>
    /// 镜头在 time 秒内回到 Init 时的位置和朝向；0 为立即。
    /// </summary>
    public void ResetCamera(float time)
    {
        if (null == Camera.main)
            return;
        Transform cam = Camera.main.transform;
        if (time <= 0)
        {
            cam.position = mCameraPos;
            cam.rotation = mCameraRot;
            return;
        }
        Vector3 pos = cam.position;
        Quaternion rot = cam.rotation;
        // The tween runs k from 0 to 1 over time seconds, blending from the pose at the call to
        // the recorded pose.
        DOTween.To(() => 0f, k => { cam.position = Vector3.Lerp(pos, mCameraPos, k); cam.rotation = Quaternion.Slerp(rot, mCameraRot, k); }, 1f, time);
    }

    /// <summary>
    /// A null holder leaves the block's parent unchanged, but its local position and rotation are
    /// still reset and it is shown.
    /// </summary>
    private static void PutBlock(Transform block, Transform holder)
    {
        if (null == block)
            return;
        if (null != holder)
            block.SetParent(holder, false);
        block.localPosition = Vector3.zero;
        block.localRotation = Quaternion.identity;
        block.gameObject.SetActive(true);
    }

    private static void SetDragEnable(bool enable)
    {
        // Drag is switched on the DungeonCamera of LevelMgr's dragBox; without either, nothing
        // changes.
        GameObject dragBox = SingletonObj<LevelMgr>.Get().dragBox;
        DungeonCamera cam = null != dragBox ? dragBox.GetComponent<DungeonCamera>() : null;
        if (null != cam)
            cam.DragEnable = enable;
    }
}
