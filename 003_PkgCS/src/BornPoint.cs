/*
 * Shows a spawn-point timer bar that fills over a set time and hides when it is full. Each frame
 * it projects a world position through the main camera into the UI camera. If that spot lies off
 * screen, the marker is pinned inside the screen edge and an arrow is turned toward it. Init must
 * run before SetTime.
 */
using System;
using UnityEngine;

public class BornPoint : MonoBehaviour
{
    int screenX = 0, screenY = 0;
    private float endTime = 0, passTime = 0;
    UISprite timeBar;
    Vector3 vPos = Vector3.zero;
    /// <summary>
    /// Margin in local units that keeps a pinned marker inside the screen edge.
    /// </summary>
    int bornSize = 80;
    public void Init(Vector3 pos)
    {
        timeBar = transform.GetChild(0).FindChild("Bar").GetComponent<UISprite>();
        transform.GetChild(0).gameObject.SetActive(false);
        vPos = pos;
        timeBar.fillAmount = 0;
        screenX = Screen.width/2;
        screenY = Screen.height/2;
        gameObject.SetActive(false);
    }

    public void SetTime(float fTime)
    {
        if (fTime > 0)
        {
            gameObject.SetActive(true);
            timeBar.fillAmount = 0;
            endTime = fTime;
            passTime = 0;
        }
    }

    private void Update()
    {
        if (!gameObject.activeSelf) return;
        if (passTime < endTime)
        {

            passTime += Time.deltaTime;
            timeBar.fillAmount = passTime / endTime;
            // The marker hides one frame early when the next step would reach endTime. For
            // example, with endTime 2, passTime 1.98 and delta 0.02, the bar is forced to 1 and
            // the object is hidden.
            if (passTime+Time.deltaTime >=endTime)
            {
                timeBar.fillAmount = 1;
                gameObject.SetActive(false);
            }
        }
        else
            gameObject.SetActive(false);
        if (Camera.main != null)
        {
            Vector3 vScreen = Camera.main.WorldToScreenPoint(vPos);

            vScreen.z = 0;
            vScreen = UICamera.mainCamera.ScreenToWorldPoint(vScreen);
            transform.position = vScreen;
            Vector3 vPosLocal = transform.localPosition;
            if (Math.Abs(vPosLocal.x) > screenX || Math.Abs(vPosLocal.y) > screenY)
            {
                Vector3 vDir = vPosLocal;
                // With screenX 640, a local x of 900 is clamped to 560. One axis can also stay
                // unclamped when only the other one overflows.
                if (vPosLocal.x > screenX-bornSize)
                    vPosLocal.x = screenX - bornSize;
                else if(vPosLocal.x < -screenX + bornSize)
                    vPosLocal.x = -screenX + bornSize;
                if (vPosLocal.y > screenY - bornSize)
                    vPosLocal.y = screenY - bornSize;
                else if(vPosLocal.y < -screenY + bornSize)
                    vPosLocal.y = -screenY + bornSize;
                transform.localPosition = vPosLocal;
                // The arrow's angle lies between the clamp shift and the direction from the point
                // (screenX, y). Its sign follows whether the true position was above or below
                // centre.
                Vector3 vAngle1 = (vPosLocal - vDir).normalized;
                Vector3 vCenter = new Vector3(screenX, vPosLocal.y, 0);
                Vector3 vAngle2 = (vPosLocal - vCenter).normalized;
                float fAngle = Vector3.Angle(vAngle1, vAngle2);
                fAngle = vDir.y > 0 ? fAngle : -fAngle;
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(0).FindChild("Dir").localRotation = Quaternion.Euler(new Vector3(0, 0, fAngle));
                
            }
            else
                transform.GetChild(0).gameObject.SetActive(false);
        }
    }
}
