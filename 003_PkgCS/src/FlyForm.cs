/*
 * Shows short-lived flying UI objects on one panel. Sprites and labels are cloned from hidden
 * template children; equipment slots are cloned from a loaded prefab. Each clone is parented here
 * and handed its data. Each public Create method starts a coroutine that waits one frame before
 * building. Sprite and slot data get CheckChIldCout as their finish callback, and the panel hides
 * itself once no non-template child is still active. DoDisable destroys every clone recorded in
 * allFlyObj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FlyForm : Form
{
    /// <summary>
    /// Assigned in DoAwake, so it stays null until a FlyForm has awoken, and a later-awoken FlyForm
    /// replaces it.
    /// </summary>
    public static FlyForm instance
    {
        get { return _myFlyForm; }
    }

    static FlyForm _myFlyForm = null;

    /// <summary>
    /// Inactive template child that every sprite clone copies; CheckChIldCout skips it by reference
    /// when deciding whether to hide.
    /// </summary>
    GameObject oldSprite = null;

    GameObject oldLabel = null;

    /// <summary>
    /// Filled by FlyFormMannager just before the batch create calls; the list is read one frame
    /// after the call, not at call time.
    /// </summary>
    [HideInInspector]
    public List<FlySpriteData> flySpriteDatas = new List<FlySpriteData>();

    [HideInInspector]
    public List<FlyLabelData> flyLabeldDatas = new List<FlyLabelData>();

    /// <summary>
    /// Every clone made here, kept so DoDisable can destroy them; entries may already be destroyed
    /// by then.
    /// </summary>
    List<GameObject> allFlyObj = new List<GameObject>();

    public override void DoAwake()
    {
        base.DoAwake ();
        _myFlyForm = this;
        // FindChild returns null when no such child exists, and .gameObject then throws, so the
        // prefab must contain this child.
        oldSprite = transform.FindChild("oldSprite").gameObject;
        // The template is kept hidden; each clone is switched on after it is set up.
        oldSprite.SetActive(false);
        oldLabel = transform.FindChild("oldSprite").gameObject;
        oldLabel.SetActive(false);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FLYFROM;
    }

//图片方法
    public void CreateFlySprites<T>() where T : FlySpirte
    {
        StartCoroutine(IEnumeratorCreateFlySprites<T>());
    }

    IEnumerator IEnumeratorCreateFlySprites<T>() where T : FlySpirte
    {
        // The list is iterated one frame later, so whatever list is assigned to flySpriteDatas by
        // then is the one built.
        yield return null;
        foreach (FlySpriteData flyspirtedata in flySpriteDatas)
        {
            StasrtCreateFlySprite<T>(flyspirtedata);
        }
    }

//单个图片加载
    public void CreateFlySprite<T>(FlySpriteData flyspirtedata) where T : FlySpirte
    {
        StartCoroutine(IEnumeratorCreateFlySprite<T>(flyspirtedata));
    }

    IEnumerator IEnumeratorCreateFlySprite<T>(FlySpriteData flyspirtedata) where T : FlySpirte
    {
        yield return null;
        StasrtCreateFlySprite<T>(flyspirtedata);
    }

    void StasrtCreateFlySprite<T>(FlySpriteData flyspirtedata) where T : FlySpirte
    {

        // Setting transform.parent keeps the world pose, so the local values are reset afterwards
        // to put the clone at the panel origin with unit scale.
        GameObject flySpriteObj = Instantiate(oldSprite) as GameObject;
        flySpriteObj.transform.parent = transform;
        flySpriteObj.transform.localPosition = Vector3.zero;
        flySpriteObj.transform.localRotation = Quaternion.identity;
        flySpriteObj.transform.localScale = Vector3.one;
        flySpriteObj.SetActive(true);
        // Reuses a T already on the template, else adds one, so the clone never carries two.
        T flyspirte = flySpriteObj.GetComponent<T>();
        if (null == flyspirte)
            flyspirte = flySpriteObj.AddComponent<T>();
        // Subscribed before DataToThis hands the data over; when the sprite reports finishing, the
        // panel rechecks whether anything is still showing.
        flyspirtedata.OnFinishDelegate += CheckChIldCout;
        flyspirte.DataToThis(flyspirtedata);
        allFlyObj.Add(flySpriteObj);
        flyspirtedata = null;
    }

//文字方法
    public void CreateFlyLabels<T>() where T : FlyLabel
    {
        StartCoroutine(IEnumeratorCreateFlyLabels<T>());
    }

    IEnumerator IEnumeratorCreateFlyLabels<T>() where T : FlyLabel
    {
        yield return null;
        foreach (FlyLabelData flylabeldata in flyLabeldDatas)
        {
            SatrtCreateFlyLabel<T>(flylabeldata);
        }
    }

//单个文字加载
    public void CreateFlyLabel<T>(FlyLabelData flylabeldata) where T : FlyLabel
    {
        StartCoroutine(IEnumeratorCreateFlyLabel<T>(flylabeldata));
    }

    IEnumerator IEnumeratorCreateFlyLabel<T>(FlyLabelData flylabeldata) where T : FlyLabel
    {
        yield return null;
        SatrtCreateFlyLabel<T>(flylabeldata);
    }


    void SatrtCreateFlyLabel<T>(FlyLabelData flylabeldata) where T : FlyLabel
    {
     
        // Built the same way as a sprite clone, except that no finish callback is attached here.
        GameObject flyLabelObj = Instantiate(oldLabel) as GameObject;
        flyLabelObj.transform.parent = transform;
        flyLabelObj.transform.localPosition = Vector3.zero;
        flyLabelObj.transform.localRotation = Quaternion.identity;
        flyLabelObj.transform.localScale = Vector3.one;
        flyLabelObj.SetActive(true);
        T flyl = flyLabelObj.GetComponent<T>();
        if (null == flyl)
            flyl = flyLabelObj.AddComponent<T>();
        allFlyObj.Add(flyLabelObj);
        flylabeldata = null;
    }


//UIEquipmentSlot实例化法
    public void CreateUIEquipmentSlotFly(BaseItemData itemData, FlyObjData flyobjdata)
    {
        StartCoroutine(IEnumeratorCreateUIEquipmentSlotFly(itemData, flyobjdata));
    }

    IEnumerator IEnumeratorCreateUIEquipmentSlotFly(BaseItemData itemData, FlyObjData flyobjdata)
    {
        // The prefab is looked up on each call; if it cannot be loaded, the coroutine ends without
        // building anything.
        GameObject uiEquipmentTemp = SingleObj<FlyFormMannager>.Inst.LoadPrefab("UIEquipmentSlot");
        if (null != uiEquipmentTemp)
        {
            // Cloned now, then parented and set up on the next frame.
            GameObject slotObj = Instantiate(uiEquipmentTemp) as GameObject;
            yield return null;
            StartCreateUIEquipmentSlotFly(itemData, flyobjdata, slotObj);
        }
        yield return null;
    }


    void StartCreateUIEquipmentSlotFly(BaseItemData itemData, FlyObjData flyobjdata, GameObject slotObj)
    {
        slotObj.transform.parent = transform;
        slotObj.transform.localPosition = Vector3.zero;
        slotObj.transform.localRotation = Quaternion.identity;
        slotObj.transform.localScale = Vector3.one;
        slotObj.SetActive(true);
        FlyObj flyobj = slotObj.GetComponent<FlyObj>();
        if (null == flyobj)
            flyobj = slotObj.AddComponent<FlyObj>();
        UIEquipmentSlot uiEquipmentSlot = slotObj.GetComponent<UIEquipmentSlot>();
        if (null == uiEquipmentSlot)
            uiEquipmentSlot = slotObj.AddComponent<UIEquipmentSlot>();
        // Same finish hook as sprites, so a finished slot can let the panel hide.
        flyobjdata.OnFinishDelegate += CheckChIldCout;
        flyobj.DataToThis(flyobjdata);
        allFlyObj.Add(slotObj);
        flyobjdata = null;
        // Runs after the FlyObj has its data; fills the slot's display from itemData.
        uiEquipmentSlot.ShowInfo(itemData);
    }



    /// <summary>
    /// The finished object passed in is ignored; every finish triggers a full recount of the
    /// children.
    /// </summary>
    public void CheckChIldCout(GameObject flyobj)
    {
        StartCoroutine(IEnumeratorCheckChIldCout());
    }

    IEnumerator IEnumeratorCheckChIldCout()
    {
        // Counting happens one frame after the callback, so changes made later in that frame are
        // seen.
        yield return null;
        bool isHide = true;
        // Example: two templates plus two clones, one still active, keeps the panel shown; if both
        // clones are inactive, it hides.
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject == oldLabel)
                continue;
            if (transform.GetChild(i).gameObject == oldSprite)
                continue;
            if (transform.GetChild(i).gameObject.activeSelf )
            {
                isHide = false;
                break;
            }

        }
        if (isHide)
        {
            // The manager's next create call sets the panel active again.
            gameObject.SetActive(false);

        }
    }

    public override void DoDisable()
    {
        base.DoDisable();
        foreach (GameObject go in allFlyObj)
        {
            // A destroyed GameObject compares equal to null in Unity, so clones already destroyed
            // elsewhere are skipped.
            if (null != go)
            {
                Destroy(go);
            }
        }
        allFlyObj.Clear();
    }

}
