/*
 * Shows the King activity's copies as 3D models rendered into a texture, with one grid panel per
 * CopyData in KingData.CopydataArr. Awake sets the static Instance and caches the texture, the
 * panel template, the grid, the two titles and the ModelCam camera. OnOpen hides old panels, sets
 * up the camera and shows the title for KingData.FlagCopy. It then reuses or clones a panel for
 * each copy and lets ModelPanelSlot load its model, which comes back through LoadMeshRespond.
 * Going back clears FlagCopy, disables the camera and pops the form.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.GUI.King;


public class KingMainForm : MonoBehaviour
{
    private UITexture ModelTexture;
    private GameObject GCopy;
    private static KingMainForm mInstance;

    private UIGrid m_Grid;

    private GameObject KingTitle;
    private GameObject TimeTitle;

    #region static instance
    public static KingMainForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    #endregion
    private Camera camera;
    void Awake()
    {
        mInstance = this;
        ModelTexture = transform.FindChild("all/ModelTexture").gameObject.GetComponent<UITexture>();
        GCopy = transform.FindChild("all/Grid/ModelPanel").gameObject;
        m_Grid = transform.FindChild("all/Grid").GetComponent<UIGrid>();


        TimeTitle = transform.FindChild("all/Bg/S1").gameObject;
        KingTitle = transform.FindChild("all/Bg/S2").gameObject;


        camera = Util.Get<Camera>(transform, "ModelCam");
        modelslots = new List<ModelPanelSlot>();
    }

    /// <summary>
    /// Holds only panels this form cloned and gave a new ModelPanelSlot, so OnDestroy can reset
    /// their model info.
    /// </summary>
    private List<ModelPanelSlot> modelslots;

    void OnDestroy()
    {
        foreach (var s in modelslots)
        {
            if (null != s && null != s.info)
                s.info.Reset();
        }
    }
    public void OnOpen()
    {
        // Awake's lookups must have succeeded; otherwise OnOpen does nothing.
        if (null == m_Grid || null == ModelTexture)
            return;
  
        // The render texture stays hidden until LoadMeshRespond receives a model.
        NGUITools.SetActive(ModelTexture.gameObject, false);

        HideModelPanelSlot();
        InitCam();
        // FlagCopy is set by VelneVia.SeedCsKingOpenReq: 1 is the boss challenge, 2 is the trial.
        ShowTitle(KingData.Instance.FlagCopy);

        List<CopyData> copyDatas = KingData.Instance.CopydataArr;

        foreach (var s in modelslots)
        {
            if (null != s && null != s.info)
                s.info.Reset();
        }
        for (int i = 0; i < copyDatas.Count; i++)
        {
            
            // Panels are keyed by model name, so a panel named on an earlier pass is reused. Two
            // copies with the same model name share one panel, and the later entry's SetInit wins.
            Transform panelTransform = m_Grid.transform.FindChild(copyDatas[i].m_ModelName);
            if (null != panelTransform)
            {
                ModelPanelSlot model = panelTransform.gameObject.GetComponent<ModelPanelSlot>();
                
                model.Init();
                model.SetInit(copyDatas[i],i);

                NGUITools.SetActive(panelTransform.gameObject, true);            
                continue;
            }
            GameObject panelObj = UnityEngine.Object.Instantiate(GCopy) as GameObject;
            if (null == panelObj)
                continue;
            panelObj.transform.parent = m_Grid.transform;
            panelObj.transform.localScale = Vector3.one;
            panelObj.transform.localRotation = Quaternion.Euler(Vector3.zero);

            if (null == panelObj.GetComponent<ModelPanelSlot>())
            {
                // Naming the clone after the model is what lets the FindChild lookup above reuse
                // it on a later pass.
                panelObj.name = copyDatas[i].m_ModelName;
                panelObj.transform.localScale = Vector3.one;
                panelObj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                ModelPanelSlot model = panelObj.AddComponent<ModelPanelSlot>();
                model.Init();
                model.SetInit(copyDatas[i],i);
                modelslots.Add(model);
            }

            NGUITools.SetActive(panelObj, true);
        }
        m_Grid.enabled = true;
        MonoSingleton<FormManager>.Instance().PushShortcut(this.gameObject, new RetrunCallBack(this.OnClickGoBack), false, true);

        if (1 == KingData.Instance.FlagCopy)
        {
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, 84, 0);
        }
        else if (2==KingData.Instance.FlagCopy)
        {
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, 85, 0);
        }
    }

    public void DisableCam()
    {
        if (camera != null)
        {
            camera.enabled = false;
        }
    }
    public void OnClickGoBack(GameObject box)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, 83, 0);
        Back();
    }

    private void InitCam()
    {
        if (null != camera)
        {
            camera.transform.position = new Vector3(0, 5, -4);
            // Matching the aspect to the texture keeps the rendered image in proportion; a 512 by
            // 256 texture gives 2.0. With orthographicSize 3 the view is 6 units tall, and being
            // orthographic the near plane may sit at -0.5.
            camera.aspect = (float)(ModelTexture.width) / ModelTexture.height;
            camera.orthographic = true;
            camera.farClipPlane = 10.0f;
            camera.depth = 10.0f;
            camera.orthographicSize = 3f;
            camera.nearClipPlane = -0.5f;
            camera.enabled = true;
        }
    }
    #region "渲染到Test上"
    public void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        // The load may finish after the form was closed, or yield no mesh; in both cases the model
        // is left alone.
        if (!gameObject.activeInHierarchy || null == mesh)
            return;
        // The texture is shown only now that a model exists, and the model is moved onto the
        // RenderTexture layer.
        NGUITools.SetActive(ModelTexture.gameObject,true);
        Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));
        info.SetMesh(mesh);
 
        CapsuleCollider capsule = mesh._obj.GetComponent<CapsuleCollider>();
        if (capsule != null)
        {
            // 这里屏蔽掉胶囊碰撞体的碰撞检测
            capsule.enabled = false;
        }

        Animation ani = mesh._obj.GetComponentInChildren<Animation>();

        if (ani == null)
            return;

        // Only models with an idle clip are animated; others are left as loaded.
        if (ani.GetClip("idle") != null)
        {
           
            ani.Play("idle", PlayMode.StopAll);
        }
    }
    #endregion
    void CallBack(bool flag)
    {
    }
    void Back()
    {
        // Clearing FlagCopy means ShowTitle and the tutorial checks see neither mode until a new
        // open request sets it.
        KingData.Instance.FlagCopy = 0;
        DisableCam();
        MonoSingleton<FormManager>.Instance().PopForm();

    }
    void ShowTitle(int flag)
    {
        // Both titles are hidden first, so any flag other than 1 or 2, such as the 0 left by Back,
        // shows none.
        NGUITools.SetActive(KingTitle, false);
        NGUITools.SetActive(TimeTitle, false);
        switch (flag)
        {
            case 2://flag=2时试炼
                NGUITools.SetActive(TimeTitle, true);
                break;
            case 1://flag=1时boss挑战
                NGUITools.SetActive(KingTitle, true);
                break;
        }
    }
    private bool FlagOFCamAndLit = false;

    void HideModelPanelSlot()
    {
        // Deactivates every grid child, including the GCopy template that lives under the grid,
        // and resets the model of each child that has a slot.
        for (int i = 0; i < m_Grid.transform.childCount;i++ )
        {
            Transform child=m_Grid.transform.GetChild(i);
            ModelPanelSlot  model = child.GetComponent<ModelPanelSlot>();
            if (model != null)
            {
                model.info.Reset();
            }
            NGUITools.SetActive(child.gameObject, false);
        }
    }
}
