/*
 * Shows floating number popups over the UI: digit sprites, an X-prefixed multiplier in sprites,
 * and text labels. Each popup is hidden when its longest tween ends. The static Show methods
 * lazily create one instance from the UINumberTip prefab under the UI root, then forward to the
 * matching Impl method. That method converts a world position to UI space, fills the grid or label
 * and starts the tweens. Close hides everything and releases the prefab, so the next Show loads it
 * again.
 */
using Assets.Scripts.Common;
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using LuaFramework;

public class UINumberTip : MonoBehaviour {

    /// <summary>
    /// Sprite names indexed by digit value 0 to 9; index 10 holds the leading sprite that
    /// SetXNumber puts before the digits.
    /// </summary>
    string[] _strSpNum = new string[]{
		"interface_386",
		"interface_387",
		"interface_388",
		"interface_389",
		"interface_390",
		"interface_391",
		"interface_392",
		"interface_393",
		"interface_394",
		"interface_395",
        "interface_385",
    };
    /// <summary>
    /// Child object names of effects; ShowNumLabelImpl picks one by idxEfc, and CloseImpl hides
    /// every one.
    /// </summary>
    string[] _strResEffect = new string[]{
        "xuyuanchi_jinbi",
        "xuyuanchi_mutou",
        "xuyuanchi_tiekuang",
        "xuyuanchi_shuijing",
        "xuyuanchi_liangshi",
    };

    public UIItemGrid _gridNum = null;
    public GameObject _numTemp = null;

    public UIItemGrid _gridNumX = null;
    public GameObject _numTempX = null;

    public GameObject _gridNumLabel;                //钻石消耗标签
    public GameObject _gridNumXLabel;

    /// <summary>
    /// Index into _strSpNum for the prefix sprite added by SetXNumber.
    /// </summary>
    int XIndex = 10;
    List<UIItemData> _numDataList = new List<UIItemData>();
    List<UIItemData> _numXDataList = new List<UIItemData>();
    /// <summary>
    /// Loaded prefab shared by all static calls; null means no instance exists yet, and then
    /// CreateNumberTip loads one.
    /// </summary>
    static ResPrefabObj resNumPrefab = null;

    void Awake()
    {

        // The tip survives scene loads, so the static instance stays valid between scenes until
        // Close destroys it.
        GameObject.DontDestroyOnLoad(gameObject);
        _gridNum.GetComponent<UIPanel>().depth = 1000;
        _gridNum.m_template = _numTemp;
        _gridNum.m_template.AddComponent<UIItemSlot>();
        NGUITools.SetActive(_gridNum.gameObject, false);

        _gridNumX.m_template = _numTempX;
        _gridNumX.GetComponent<UIPanel>().depth = 1000;
        _gridNumX.m_template.AddComponent<UIItemSlot>();
        NGUITools.SetActive(_gridNumX.gameObject, false);
        _gridNumLabel.GetComponent<UIPanel>().depth = 1000;
        NGUITools.SetActive(_gridNumLabel.gameObject, false);
        _gridNumXLabel.GetComponent<UIPanel>().depth = 1000;
        NGUITools.SetActive(_gridNumXLabel.gameObject, false);
    }

    static UINumberTip _UINumberTip = null;

    public class UIItemNumData : UIItemData
    {
        public int _spIndex = 0;
    }

    string GetSpriteName(int index)
    {
        return _strSpNum[index];
    }

    /// <summary>
    /// Appends one entry per decimal digit, most significant first; e.g. 305 gives sprite indices
    /// 3, 0, 5.
    /// </summary>
    void SetNumber(int num, List<UIItemData> numDataList)
    {
        string strNum = num.ToString();
        for (int i = 0; i < strNum.Length; ++i)
        {
            UIItemNumData numData = new UIItemNumData();
            numData._spIndex = int.Parse(strNum[i].ToString());
            numDataList.Add(numData);
        }
    }
    /// <summary>
    /// Puts the prefix sprite before the digits; e.g. 3 gives indices 10, 3.
    /// </summary>
    void SetXNumber(int num, List<UIItemData> numDataList)
    {
        UIItemNumData xData = new UIItemNumData();
        xData._spIndex = XIndex;
        numDataList.Add(xData);
        SetNumber(num, numDataList);
    }
    void UpdateUINumbers(UIItemGrid gridNum)
    {
        gridNum.gameObject.SetActive(true);
        gridNum.DataProvider = _numDataList;
        // After the data provider is assigned, each child slot holds one entry, and its sprite
        // name is set from that entry's index.
        List<UIItemSlot> numSlots = gridNum.getComponentsInChildren();
        foreach (UIItemSlot slot in numSlots)
        {
            UIItemNumData itemData = slot.GetItemData<UIItemNumData>();
            slot.GetComponent<UISprite>().spriteName = GetSpriteName(itemData._spIndex);
        }

        NGUITools.SetActive(gridNum.gameObject, true);
        PlayeTween(gridNum.gameObject);
    }
    /// <summary>
    /// Restarts every tween on the object and finds the one that ends last (delay plus duration).
    /// Only that tween gets the callback that hides the object; e.g. with tweens ending at 0.5s and
    /// 1.2s, the object hides at 1.2s.
    /// </summary>
    void PlayeTween(GameObject gridNum)
    {
        UITweener[] tweeners = gridNum.GetComponents<UITweener>();
        if (tweeners != null)
        {
            UITweener mainTweener = tweeners[0];
            for (int i = 0; i < tweeners.Length; ++i)
            {
                tweeners[i].ResetToBeginning();
                tweeners[i].PlayForward();
                if (tweeners[i].delay + tweeners[i].duration > mainTweener.delay + mainTweener.duration)
                {
                    mainTweener = tweeners[i];
                }
            }
            // Clearing first keeps callbacks from earlier plays from piling up on repeated shows.
            mainTweener.onFinished.Clear();
            mainTweener.onFinished.Add(new EventDelegate(() =>
            {
                gridNum.gameObject.SetActive(false);
            }));
        }
    }
    public void ShowNumImpl(int num,Vector3 pos,bool bUsePos = true)
    {
        List<UIItemData> numDataList = _numDataList;
        UIItemGrid gridNum = _gridNum;

        numDataList.Clear();
        SetNumber(num, numDataList);

        if (bUsePos)
        {
            // The world position is projected to screen with the scene camera, z is dropped, and
            // the point is unprojected with the UI camera so the popup sits over the world point.
            pos = Camera.main.WorldToScreenPoint(pos);
            pos.z = 0;
            pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
            gridNum.transform.position = pos;
        }
        UpdateUINumbers(gridNum);
    }
    public void ShowNumXImpl(int num, Vector3 pos, bool bUsePos = true)
    {
        List<UIItemData> numDataList = _numDataList;
        UIItemGrid gridNum = _gridNumX;

        numDataList.Clear();
        SetXNumber(num, numDataList);

        if (bUsePos)
        {
            pos = Camera.main.WorldToScreenPoint(pos);
            pos.z = 0;
            // Offset 30 screen pixels right and up from the given point before the conversion to
            // UI space.
            pos.x += 30;
            pos.y += 30;
            pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
            gridNum.transform.position = pos;
        }
        UpdateUINumbers(gridNum);
    }

    
    //显示钻石消耗标签
    private void showNumLabel(GameObject gridNum, string numText, Vector3 pos, bool bUsePos = true)
    {
        if (bUsePos)
        {
            pos = Camera.main.WorldToScreenPoint(pos);
            pos.z = 0;
            pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
            gridNum.transform.position = pos;
        }
        // The text goes to the first child's UILabel, so the label object must keep that label at
        // child index 0.
        gridNum.transform.GetChild(0).GetComponent<UILabel>().text = numText.ToString();
        NGUITools.SetActive(gridNum, true);

        PlayeTween(gridNum);
    }

    /// <summary>
    /// 显示钻石消耗标签
    /// </summary>
    public void ShowNumLabelImpl(int num, Vector3 pos, bool bUsePos,int idxEfc)
    {
        showNumLabel(_gridNumLabel, num.ToString(), pos, bUsePos);
        // idxEfc must be a valid index into _strResEffect. Switching the effect off and then on
        // restarts it even if it is already playing.
        GameObject tEffect = transform.FindChild(_strResEffect[idxEfc]).gameObject;
        tEffect.SetActive(false);
        tEffect.SetActive(true);
    }
    public void ShowNumXLabelImpl(int num, Vector3 pos, bool bUsePos)
    {
        showNumLabel(_gridNumXLabel, string.Format("X{0}",num), pos, bUsePos);
        GameObject tEffect = transform.FindChild("baojitexiao").gameObject;
        tEffect.SetActive(false);
        // The effect stays hidden for multipliers of 1 or 2 and shows only from 3 up.
        if (num > 2)
            tEffect.SetActive(true);
    }

    public void CloseImpl()
    {
        NGUITools.SetActive(_gridNum.gameObject, false);
        NGUITools.SetActive(_gridNumX.gameObject, false);
        NGUITools.SetActive(_gridNumLabel, false);
        NGUITools.SetActive(_gridNumXLabel, false);
        NGUITools.SetActive(transform.FindChild("baojitexiao").gameObject, false);
        for (int i = 0; i < _strResEffect.Length; i++)
            NGUITools.SetActive(transform.FindChild(_strResEffect[i]).gameObject, false);
    }

    static void CreateNumberTip()
    {
        // Only the first call loads and parents the prefab; later calls reuse the cached instance.
        if (resNumPrefab == null)
        {
            resNumPrefab = Util.LoadPrefabObj("UINumberTip");
            _UINumberTip = resNumPrefab.resObj.GetComponent<UINumberTip>();
            _UINumberTip.gameObject.SetActive(true);

            _UINumberTip.transform.parent = MonoSingleton<FormManager>.Instance().UIRoot.transform;
            _UINumberTip.transform.localScale = Vector3.one;
        }
    }
    public static void ShowNum(int num, Vector3 pos, bool bUsePos = true)
    {
        CreateNumberTip();
        _UINumberTip.ShowNumImpl(num, pos, bUsePos);
    }
    public static void ShowNumX(int num, Vector3 pos, bool bUsePos = true)
    {
        CreateNumberTip();
        _UINumberTip.ShowNumXImpl(num, pos, bUsePos);
    }
    //显示钻石消耗标签
    public static void ShowNumLabel(int num, Vector3 pos, bool bUsePos,int idxEfc)
    {
        CreateNumberTip();
        _UINumberTip.ShowNumLabelImpl(num, pos, bUsePos, idxEfc);
    }
    public static void ShowNumXLabel(int num, Vector3 pos, bool bUsePos)
    {
        CreateNumberTip();
        _UINumberTip.ShowNumXLabelImpl(num, pos, bUsePos);
    }
    public static void Close()
    {
        if (_UINumberTip != null)
            _UINumberTip.CloseImpl();
        // Releases the prefab and clears the cache, so the next Show call reloads it.
        SingletonObj<ResManager>.Get().DestroyRes(resNumPrefab, false);
        resNumPrefab = null;
    }
}
