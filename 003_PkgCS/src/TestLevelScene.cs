/*
 * Level picker that makes one button for each entry in LevelDataManager.LevelCryptoData. The
 * buttons are laid out in rows from ButtonStartPos, labelled with the level number and scene name,
 * and tagged through a LevelKey on their Label child. A click hides the button container, sets the
 * current level, switches to the LevelPrepare form and shows that level.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;

public class TestLevelScene : Form
{
    #region 类变量
    public Vector3 ButtonStartPos = new Vector3(-400, 290, 0);
    public Vector3 ButtonTestPlayMoviePos = new Vector3(400, -200, 0);
    
    public GameObject _ButtonPrefeb;
    /// <summary>
    /// Used as a divisor and modulus in OnOpen, so zero throws DivideByZeroException.
    /// </summary>
    public int _ButtonCountPerLine;
	public int _WidthStep;
	public int _HeighthStep;

    #endregion Class Vilables
    #region override 函数 unity 消息响应

    void Start()
    {

    }

    protected override void OnOpen()
    {
        Dictionary<ushort, ResLevelCryptoConfig> dict = ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData;

        int iCount = 0;
        List<ResLevelCryptoConfig> list = new List<ResLevelCryptoConfig>(dict.Values);
        int iLength = list.Count;
        // Goes backwards through the values, so the last value in Dictionary.Values order gets the
        // first position.
        for (int i = iLength; i > 0; --i)
        {
            ResLevelCryptoConfig level = list[i - 1];

            int iLineIndex =  iCount % _ButtonCountPerLine;

            int iGroupIndex =  iCount / _ButtonCountPerLine;


            // Example with 5 buttons per line, step 100 wide and 80 high: iCount 6 gives column 1
            // and row 1, so the button sits at (-300, 210).
            Vector3 pos = new Vector3(ButtonStartPos.x + iLineIndex * _WidthStep, ButtonStartPos.y - iGroupIndex * _HeighthStep, 0);
            GameObject inst = Instantiate(_ButtonPrefeb);
			// Clones share the template's parent, so hiding that parent hides every button.
			inst.transform.parent = _ButtonPrefeb.transform.parent;
			inst.transform.localScale = _ButtonPrefeb.transform.localScale;
            inst.transform.localPosition = pos;
            UIEventListener.Get(inst).onClick = OnClickEnterTestLevelScene;
            SetLableInfo(inst, level.wLevel + "\n" + level.SceneName,level.wLevel);
            iCount++;          
        }
        // The template is hidden only after cloning, so the clones stay active.
        _ButtonPrefeb.gameObject.SetActive(false);
    }

    private void SetLableInfo(GameObject obj, string lableDisplayName,ushort level)
    {
        GameObject _lableDisplay = obj.transform.FindChild("Label").gameObject;
        if (_lableDisplay != null)
        {
            UILabel lableDisplay = _lableDisplay.GetComponent<UILabel>();
            lableDisplay.text = lableDisplayName;

            LevelKey _levelKey = _lableDisplay.GetComponent<LevelKey>();          
            _levelKey.Level = level;      
        }
    }

    private LevelKey GetLevelKey(GameObject obj)
    {
        GameObject _lableDisplay = obj.transform.FindChild("Label").gameObject;

        if (_lableDisplay != null)
        {
            return _lableDisplay.GetComponent<LevelKey>();
        }
        return null;
    }

    private void OnClickEnterTestLevelScene(GameObject obj)
    {
        // Hides the shared container of all buttons before leaving the picker.
        obj.transform.parent.gameObject.SetActive(false);
        LevelKey _levelKey = GetLevelKey(obj);

        Assets.Scripts.Info.CurrentLevelInfo.SetCurrentLevel(_levelKey.Level);
        FormManager.Instance().SwitchForm("LevelPrepare");

        // Called after SwitchForm, and depends on LevelPrepareForm.Instance being set by then.
        LevelPrepareForm.Instance.ShowLevelForm(_levelKey.Level);
    }

    #endregion
}
