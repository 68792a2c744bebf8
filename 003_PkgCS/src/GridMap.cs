/*
 * Drives a grid map from Unity's lifecycle. Per-frame updates pass the mouse position to the
 * control for auto-moving, fixed updates tick it, late updates run its refresh pass, and destroy
 * cleans it up. During refresh each cell comes back through UpdateCell, which starts building-mesh
 * coroutines and creates, removes and tints the cell's grid cube, with non-priority builds capped
 * per pass. The class also places objects on the ground by raycast and plays troop arrival effects
 * and sounds.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Common;
using Assets.Scripts.UI;

public class GridMap : UBehaviorEx
{
    /// <summary>
    /// Cap on non-priority building coroutines started between two late updates; updateCount counts
    /// them.
    /// </summary>
    public int maxUpatePerFrame=5;
    int updateCount = 0;

    /// <summary>
    /// Stays null until SetGridMapController is called; each lifecycle hook checks it first.
    /// </summary>
    GridMapControl control;
    public override void DoStart()
    {
    }
    public override void DoUpdate()
    {
        if (null != control)
        {
            control.DoAutoMove(MonoSingleton<AppGame>.Instance().mousePos);
        }
    }
    public override void DoAwake()
    {
    }
    public override void DoLateUpdate()
    {
        // Reset before the refresh pass so the cap applies to the cells handled in this pass.
        updateCount = 0;

        if (null != control)
            control.RefreshPerform(this);
    }

    public override void DoFixedUpdate()
    {
        if (null != control)
            control.FrameTick();
    }

    public override void DoDestroy()
    {
        if (null != control)
            control.CleanUpGridMap();
    }
    public override void DoDisable()
    {
    }
    public override void DoEnable()
    {
    }

    public GridMapControl GetControl()
    {
        return control;
    }

    public void SetGridMapController(GridMapControl control)
    {
        this.control = control;
    }

    public void UpdateCell(FRI_CellItem cell)
    {
        // Priority cells start their build regardless of the cap and keep dirty set. Other cells
        // are handled only while under the cap; past it they keep dirty and nothing changes.
        // Example: with the cap at 5, the first five unbuilt occupants start building and the
        // sixth waits for a later pass.
        if (UpdatePriority(cell))
        {
            UpdateGridCube(cell);
        }
        else if (maxUpatePerFrame > updateCount)
        {
            UpdateBuildGraphic(cell);
            UpdateGridCube(cell);

            //最后清除脏标记
            cell.dirty = false;
        }

    }

    //根据SLGGOInfo的数据创建建筑模型
    public IEnumerator BuildingGOMesh(FRI_CellItem cell)
    {
        if (null == cell.gridData)
            yield break;
        // Set before the first yield. StartCoroutine runs up to that point at once, so a second
        // UpdateCell for this cell in the same pass sees building and starts no further coroutine.
        cell.gridData.building = true;

        //此处添加城镇建造存在一个过程
        if (cell.gridData.showProcess)
        {
            yield return new WaitForSeconds(1);
        }
        cell.gridData.CreateMesh();

        //完全建立之后的建筑特效
        if (cell.gridData.showProcess)
        {
				float t = 0f;

                // The built mesh must contain cbtocamera with flag and info children; their
                // positions place the city's UI objects.
                Transform node = Util.Get<Transform>(cell.gridData.resBuildMesh.resObj, "cbtocamera");
                Transform flagnode = Util.Get<Transform>(cell.gridData.resBuildMesh.resObj.transform, "cbtocamera/flag");
                Transform infonode = Util.Get<Transform>(cell.gridData.resBuildMesh.resObj.transform, "cbtocamera/info");

                float speed = 15;

                Vector3 ng = node.position;
                // The node starts 2 units above its rest position and is moved back down to it by
                // ACCMotion with a downward velocity of 15.
                node.position = ng + Vector3.up*2;

                CityInfo city = cell.gridData as CityInfo;
                // Decorations of every cell the occupant covers are hidden once the building
                // exists; the else branch does the same without the animation.
                foreach (var deco in cell.gridData.cells)
                {
                    deco.SetDecoEnable(false);
                }

            //下降动画     
                StartCoroutine(Util.ACCMotion(node.position, ng, Vector3.down * speed, 0.5f, (pos, end) =>
                {
                    node.position = pos;
                    //UI按建筑的縮放方式相反，所以要传一个相反點
                    if (city == null)
                        return;
                    city.uiFlagObj.Reset(flagnode.position);

                    city.uiInfoObj.Reset(infonode.position);
                }));
                node.position = ng;
                if (city != null)
                {
                    city.uiFlagObj.Reset(flagnode.position);
                    city.uiInfoObj.Reset(infonode.position);
                }
				SingletonObj<LevelMgr>.Get().DoEffect ("castle_eff_com", "castle_eff_com", cell.gridData.GetPosition () + Vector3.up * 0.3f);
        }
        else
        {
            foreach (var deco in cell.gridData.cells)
            {
                deco.SetDecoEnable(false);
            } 
        }
    }

    //更新建筑模型程序
    public void UpdateBuildGraphic(FRI_CellItem cell)
    {
        if (null == cell)
            return;

        SLGGOInfo gd = cell.gridData;
        // Counts only when a build actually starts, so cells without an occupant or already
        // building do not use up the cap.
        if (gd != null && !gd.building)
        {
            StartCoroutine(BuildingGOMesh(cell));

            updateCount++;
        }
    }
    // 渲染优先级大于0的Cell
    public bool UpdatePriority(FRI_CellItem cell)
    {
        if (null == cell)
            return false;

        SLGGOInfo gd = cell.gridData;
        if (gd != null && !gd.building && gd.priority > 0)
        {
            StartCoroutine(BuildingGOMesh(cell));
            return true;
        }
        else
            return false;
    }

    public void UpdateGridCube(FRI_CellItem cell)
    {
        //更新网格
        if (cell.showGrid && null == cell.cube)
        {
            // The cube is made once per cell: loaded from the SlgGrid prefab, parented here,
            // placed on the ground below the cell centre, turned by the map rotation, named by the
            // serialized coordinate and put on the Actor layer.
            cell.resCubePrefab=Util.LoadPrefabObj("SlgGrid");
            cell.cube = cell.resCubePrefab.resObj.transform;

            cell.cube.parent = cashTransform;

            cell.cube.position = GetGroundPoint(cell.mapControl.localToWorld.MultiplyPoint3x4(cell.gridCell.center));
            cell.cube.rotation = cell.cube.rotation * cell.mapControl.rotation;

            //设置弯度等。
            cell.cube.localScale = Vector3.Scale(cell.mapControl.scale, cell.gridCell.size);
            cell.cube.localScale = new Vector3(2.2f, 2.2f, 2.2f);
            cell.cube.name = cell.gridCell.coord.Serialize();

            int layer = LayerMask.NameToLayer("Actor");
            Util.ChangeLayer(cell.cube.gameObject,layer);
        }
        else if (!cell.showGrid && null != cell.resCubePrefab)
        {
            // Hiding releases the prefab through ResManager and clears both references, so a later
            // showGrid of true loads a new cube.
            cell.cube = null;
            SingletonObj<ResManager>.Get().DestroyRes(cell.resCubePrefab, false);
            cell.resCubePrefab = null;
        } 

        //染色
        if (null != cell.cube)
        {
            MeshRenderer dd = cell.cube.GetComponent<MeshRenderer>();
            // The colour is set again on every call, so a change to gridData or to the control's
            // grids shows on the next update.
            dd.material.color = cell.gridColor;
            AlphaTween.nowTime = Time.time;
            cell.resCubePrefab.resObj.SetActive(true);
        } 
    }

    void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj,LayerMask.NameToLayer( "Default"));

            mesh._obj.transform.parent = info.parent;
            // The mesh sits one unit above info.postion in info.parent's space, at 0.084 scale,
            // and gets a LookAtCamera component.
            mesh._obj.transform.localPosition = info.postion + new Vector3(0, 1f, 0);
            mesh._obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            mesh._obj.transform.localScale = Vector3.one *0.084f;
            mesh._obj.name = info.meshName;
            Util.Add<LookAtCamera>(mesh._obj);
        }
    }

    public Vector3 GetGroundPoint(Vector3 p)
    {
        // Casts from 30 units above p straight down for up to 200 units against the Ground layer
        // only. Example: p.y = 0 over ground at y = -1 returns y = -0.95; with no hit, p itself is
        // raised 0.05.
        Ray ray = new Ray(p + Vector3.up * 30, Vector3.down);
        RaycastHit hitInfo;
        Vector3 pos = p;
        int mask = 1 << LayerMask.NameToLayer("Ground");
        if (Physics.Raycast(ray, out hitInfo, 200, mask))
            pos = hitInfo.point;

        return pos + Vector3.up * 0.05f;
    }

    public void DelayShowTroop(TroopsInfo troopsinfo)
    {
        StartCoroutine(AsynShowTroop(troopsinfo));
    }

    IEnumerator AsynShowTroop(TroopsInfo troopsinfo)
    {
        // The troop data refresh runs 3 seconds after the call.
        yield return new WaitForSeconds(3f);
        control.RefreshTroopData(troopsinfo);
    }

    public void ShowReachEffect(TroopsInfo info)
    {
        // Effects play only while the troop is advancing. Attacking or occupying shows the fight
        // effect unless the target is a protected city; fighting a monster shows the monster
        // effect; exploring shows the fight effect. Returning troops play a sound separately. The
        // error is logged both when info is null and when its target is null.
        if (info != null && null != info.targetInfo)
        {
            //目的地是占领野地或者城市
            if ((info.byTroopState == (byte)ETROOPSTATE.ETS_ATTACK || info.byTroopState == (byte)ETROOPSTATE.ETS_OCCUPY) &&
                info.byTroopProgress == ((byte)ETRP_ATTACK.ETRPA_ONADVANCE))
            {
                //目的地是城市
                var cityInfo = info.targetInfo as CityInfo;
                if (cityInfo == null || !cityInfo.IsProtected())
                {
                    StartCoroutine(IEShowFightEffect(info));
                }
            }
            else if (info.byTroopState == (byte)ETROOPSTATE.ETS_ATTACKMONSTER &&
                info.byTroopProgress == ((byte)ETRP_ATTACK.ETRPA_ONADVANCE))
            {
                StartCoroutine(IEShowFightWithMonsterEffect(info));
            }
            else if (info.byTroopState == (byte)ETROOPSTATE.ETS_EXPLORE &&
                info.byTroopProgress == ((byte)ETRP_ATTACK.ETRPA_ONADVANCE))
            {
                StartCoroutine(IEShowFightEffect(info));
            }
            //返回
            if (info.byTroopProgress == (byte)ETRP_ATTACK.ETRPA_BACK)
            {
                SoundManager.Instance().PlayAudioEffect("common_army");
            }
        }
        else
            ssLogger.LogError("  info.targetInfo is NULL");
    }

    IEnumerator IEShowFightEffect(TroopsInfo info)
    {
        SoundManager.Instance().PlayAudioEffect("common_fight01");
        info.targetInfo.ShowFightEffect(2f);
        yield return new WaitForSeconds(2f);
        // After the 2-second fight effect, the fire effect starts with float.MaxValue as its
        // duration.
        info.targetInfo.ShowFireEffect(float.MaxValue);
    }

    IEnumerator IEShowFightWithMonsterEffect(TroopsInfo info)
    {
        SoundManager.Instance().PlayAudioEffect("common_fight01");
        info.targetInfo.ShowFightWithMonsterEffect(2f);
        yield return new WaitForSeconds(2f);
    }
}
