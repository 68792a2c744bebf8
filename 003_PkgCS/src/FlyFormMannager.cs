/*
 * Singleton that owns the single fly panel. It loads the panel prefab once, clones it under the
 * UI's FormRoot the first time it is needed, and reactivates that same clone on later calls. Each
 * Create method goes through CreatFlyFrom and forwards its data to FlyForm, which does the
 * frame-delayed building. It also loads prefabs for FlyForm, puts the panel's UIPanel depth above
 * the other forms, and walks the hierarchy to find the ShortcutForm on screen.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlyFormMannager : SingleObj<FlyFormMannager>
{
    /// <summary>
    /// The one panel clone, reused across calls; once it is destroyed it compares equal to null and
    /// is rebuilt.
    /// </summary>
    GameObject flyFormPanel = null;

    /// <summary>
    /// Loaded on first use and cached; if loading fails, the next call retries.
    /// </summary>
    GameObject flyFormPanelPrefab = null;

    /// <summary>
    /// Cached by FindFormRoot; once found it is never searched for again.
    /// </summary>
    GameObject FormRoot = null;

    /// <summary>
    /// Returns null when either the prefab or FormRoot cannot be found, and callers then silently
    /// skip their work.
    /// </summary>
    public FlyForm CreatFlyFrom()
    {
        if (null == flyFormPanelPrefab)
        {
            flyFormPanelPrefab = LoadPrefab("FlyForm");
            if (null == flyFormPanelPrefab)
                return null;
        }
        if (null == flyFormPanel)
        {
            if (null == FormRoot)
                FormRoot = FindFormRoot();
            // Without FormRoot no clone is made, so a later call builds the panel under FormRoot.
            if (null == FormRoot)
                return null;
            flyFormPanel = UnityEngine.Object.Instantiate(flyFormPanelPrefab) as GameObject;
            // Parenting and depth are applied only when the clone is first made, so its depth is
            // computed against the forms open at that moment.
            flyFormPanel = InitGameObject(flyFormPanel, FormRoot);
        }
        // Reactivated on every call because the form hides itself when all its objects finish.
        flyFormPanel.SetActive(true);
        // Adds a FlyForm if the prefab has none, else returns the existing one.
        if (null == flyFormPanel.GetComponent<FlyForm>())
            return flyFormPanel.AddComponent<FlyForm>();
        else
            return flyFormPanel.GetComponent<FlyForm>();
    }

    public void CreateFlySprite<T>(FlySpriteData flyspritedata) where T : FlySpirte
    {
        FlyForm flyform = CreatFlyFrom();
        if (null != flyform)
        {
            flyform.CreateFlySprite<T>(flyspritedata);
        }
    }

    public void CreateFlySprites<T>(List<FlySpriteData> flyspridatas) where T : FlySpirte
    {
        FlyForm flyform = CreatFlyFrom();
        if (null != flyform)
        {
            // Assigns the caller's list reference, not a copy, so later changes to that list
            // before the next frame are built too.
            flyform.flySpriteDatas = flyspridatas;
            flyform.CreateFlySprites<T>();
        }
    }

    public void CreateFlyLabel<T>(FlyLabelData flylabeldata) where T : FlyLabel
    {
        FlyForm flyform = CreatFlyFrom();
        if (null != flyform)
        {
            flyform.CreateFlyLabel<T>(flylabeldata);
        }
    }


    public void CreateFlyLabels<T>(List<FlyLabelData> flylabeldatas) where T : FlyLabel
    {
        FlyForm flyform = CreatFlyFrom();
        if (null != flyform)
        {
            flyform.flyLabeldDatas = flylabeldatas;
            flyform.CreateFlyLabels<T>();
        }
    }


    public void CreateUIEquipmentSlotFly(BaseItemData itemData, FlyObjData flyobjdata)
    {
        FlyForm flyform = CreatFlyFrom();
        if (null != flyform)
        {
            flyform.CreateUIEquipmentSlotFly(itemData, flyobjdata);
        }
    }

    public GameObject LoadPrefab(string prefabName)
    {
        // The cast with "as" yields null when the loaded resource is not a GameObject.
        ResPrefabObj prefabObj = Util.LoadPrefabObj(prefabName);
        if (null != prefabObj)
            return prefabObj.resObj as GameObject;
        else
            return null;
    }

    public GameObject FindFormRoot()
    {
        if (null != FormRoot)
            return FormRoot;
        // Searched by name in the scene, then by path below it.
        GameObject uiRoot = GameObject.Find("UI Root");
        if (null != uiRoot)
        {
            Transform formRoot = uiRoot.transform.FindChild("UICamera/FormRoot");
            // Returns without caching, so the next call searches again.
            if (null == formRoot)
                return null;
            FormRoot = formRoot.gameObject;
        }
        return FormRoot;
    }

    /// <summary>
    /// Starts at 20 and takes the highest depth among direct children of FormRoot; e.g. children at
    /// 5, 30 and 12 give 30, and none above 20 gives 20.
    /// </summary>
    public int GetMaxDepth()
    {
        int depth = 20;
        if (null != FormRoot)
        {
            for (int i = 0; i < FormRoot.transform.childCount; i++)
            {
                UIPanel childpanl = FormRoot.transform.GetChild(i).GetComponent<UIPanel>();
                if (null != childpanl)
                {
                    if (depth < childpanl.depth)
                    {
                        depth = childpanl.depth;
                    }
                }
            }
        }
        return depth;
    }

    public GameObject InitGameObject(GameObject flyFormPanel, GameObject parent = null)
    {
        if (null != parent)
        {
            flyFormPanel.transform.parent = parent.transform;
        }
        flyFormPanel.transform.localPosition = Vector3.zero;
        flyFormPanel.transform.localRotation = Quaternion.identity;
        flyFormPanel.transform.localScale = Vector3.one;
        UIPanel formpPanel = flyFormPanel.GetComponent<UIPanel>();
        if (null != formpPanel)
        {
            // GetMaxDepth runs after parenting, so the panel's own prefab depth is counted: prefab
            // depth 50 and other forms at 30 gives 150.
            formpPanel.depth = GetMaxDepth() + 100;
        }
        return flyFormPanel;
    }

    public ShortcutForm FindShorcutFormWithMainForm()
    {
        // Holds FormRoot, not the scene's UI root, so the path below is looked up from FormRoot.
        GameObject uiRoot = FindFormRoot();
        GameObject shortFormGo = null;
        if (null != uiRoot)
        {
            Transform formRoot = uiRoot.transform.FindChild("MainForm/Shortcut");
            if (null == formRoot)
                return null;
            shortFormGo = formRoot.gameObject;
        }
        if (null != shortFormGo)
        {
            return shortFormGo.GetComponent<ShortcutForm>();
        }
        return null;
    }

    public ShortcutForm FindCurrentShorcutForm()
    {
        // Each prefix is joined with "Shortcut" and looked up under FormRoot; only active matches
        // become candidates.
        string[] wantToFind = new string[] { "MainForm/", "" };
        List<GameObject> currentShorForm = new List<GameObject>();
        GameObject uiRoot = FindFormRoot();
        GameObject shortFormGo = null;
        UIPanel foundPanel = null;
        if (null != uiRoot)
        {
            Transform formRoot;
            GameObject shortcutObj;
            foreach (string wang in wantToFind)
            {
                formRoot = uiRoot.transform.FindChild(wang+"Shortcut");
                if (null == formRoot)
                {
                    continue;
                }
                shortcutObj = formRoot.gameObject;
                if (shortcutObj.activeSelf)
                {
                    currentShorForm.Add(shortcutObj);
                }
            }
           // Picks the candidate whose nearest ancestor UIPanel is deepest; e.g. depths 10 and 40
           // pick the 40 one, and ties keep the earlier candidate.
           foreach(GameObject go in currentShorForm)
            {
               UIPanel curpanel=null;
               curpanel= FindParentUiPanel(go);
               if (null == curpanel)
               {
                    continue;
               }
               if (null == foundPanel)
               {
                   foundPanel = curpanel;
                   shortFormGo = go;
                   continue;
               }
               else
               {
                   if (foundPanel.depth < curpanel.depth)
                   {
                       foundPanel = curpanel;
                       shortFormGo = go;
                   }
               }
           }
        }
        if (null != shortFormGo)
        {
            return shortFormGo.GetComponent<ShortcutForm>();
        }
        else if (currentShorForm.Count > 0)
            return currentShorForm[0].GetComponent<ShortcutForm>();
        return null;

    }


    /// <summary>
    /// Walks up from the object's parent, so a UIPanel on the object itself is never returned. It
    /// returns null on reaching the scene root or FormRoot, so panels at or above FormRoot are
    /// never found.
    /// </summary>
    public UIPanel FindParentUiPanel(GameObject childgameobj)
    {
        Transform parent = null;
        while (true)
        {
            parent = childgameobj.transform.parent;
            if (null == parent)
                return null;
            if (null != FindFormRoot()&&parent == FindFormRoot().transform)
                return null;
            UIPanel panel = parent.GetComponent<UIPanel>();
            if (null != panel)
            {
                return panel;
            }
            else
            {
                childgameobj = parent.gameObject;
               continue;
             }
           
        }
    }


    public ShortcutForm FindShorcutForm()
    {
        TaskCut taskCut = null;
        // MainForm's TaskCut is preferred; SLGMapForm's is used only when MainForm has none.
        if (MainForm.Instance != null && MainForm.Instance.TaskCut != null)
        {
            taskCut = MainForm.Instance.TaskCut;
        }
        else if (SLGMapForm.Instance != null && SLGMapForm.Instance.TaskCut != null)
        {
            taskCut = SLGMapForm.Instance.TaskCut;
        }

        if (taskCut != null)
        {
            ShortcutForm sf = null;
            // The ShortcutForm is looked for as a sibling named Shortcut under TaskCut's parent,
            // which must exist.
            Transform shortCutTrans = taskCut.transform.parent.FindChild("Shortcut");
            if (shortCutTrans != null)
            {
                sf = shortCutTrans.GetComponent<ShortcutForm>();
                if (sf != null)
                {
                    return sf;
                }
            }
        }
        return null;
    }
}
