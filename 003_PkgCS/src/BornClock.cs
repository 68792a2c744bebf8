/*
 * Spins a clock hand once over a set duration, then hides the clock. Init must run first to find
 * the hand. Each frame the clock's children are shown only while its screen point lies below the
 * screen's width and height.
 */
using UnityEngine;

public class BornClock : MonoBehaviour
{
    private Transform sedhand;

    bool bActive = false;

    public void Init()
    {
        gameObject.SetActive(false);
        sedhand = transform.FindChild("Box002");
        sedhand.transform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    private float endTime = 0;
    private float angle = 0;
    public void SetTime(float fTime)
    {
        if (fTime > 0)
        {
            angle = 0;
            endTime = fTime;
            gameObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (!gameObject.activeSelf) return;
        if (angle < 360f)
        {
            // The angle advances 360/endTime degrees per second. For example, with fTime 4 the
            // hand turns 90° per second and the clock hides after about 4 s.
            angle += (360f / endTime) * Time.deltaTime;
            sedhand.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
        }
        else
            gameObject.SetActive(false);
        if(Camera.main != null)
        {
            Vector3 vScreen = Camera.main.WorldToScreenPoint(transform.position);
            if (vScreen.x < Screen.width && vScreen.y < Screen.height)
                bActive = true;
            else
                bActive = false;
            for(int i=0; i< transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(bActive);
            }
        }
    }
}
