/*
 * Keeps a UI slider bar over a world object: after InitXuetiao, each LateUpdate projects
 * MountPoint through the main camera to the screen and back through the UI camera. A value at or
 * below zero hides the bar and stops the tracking until InitXuetiao is called again.
 */
using UnityEngine;

public class XueTiaoPrefab : MonoBehaviour {

    public UISlider xuetiao;
    private Transform _mountPoint;

    public Transform MountPoint
    {
        get { return _mountPoint; }
        set { _mountPoint = value; }
    }

    public UISprite _spAutoBack;
	
	private Color _color;

    public Color color
    {
        get { return _color; }
        set { _color = value; }
    }
    private bool isInit;
    

    void LateUpdate()
    {
        if (!isInit)
        {
            return;
        }
        Vector3 posInScreen = Camera.main.WorldToScreenPoint(MountPoint.position);
        posInScreen.z = 0;
        Vector3 realPos = UICamera.mainCamera.ScreenToWorldPoint(posInScreen);
        this.transform.position = realPos;
    }

    public void SetXueTiao(float set)
    {
        if (set <= 0)
        {
            isInit = false;
            base.gameObject.SetActive(false);
            return;
        }

        xuetiao.value = set;
    }

    public void SetXueTiaoScale(float set)
    {
        // Widths scale from an 80-pixel foreground and an 84-pixel background; for example, 1.5
        // gives 120 and 126.
        this.xuetiao.foregroundWidget.width = (int)(80.0f * set);
        this.xuetiao.backgroundWidget.width = (int)(84.0f * set);
    }
	
    public void InitXuetiao(Color color, Transform trans, float hp, bool isAutoBack=false)
    {
        this.MountPoint = trans;

		xuetiao.foregroundWidget.color = color;
        SetXueTiao(hp);
        NGUITools.SetActive(_spAutoBack.gameObject, isAutoBack);
        isInit = true;      
    }

	
}
