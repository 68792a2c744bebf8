/*
 * Each frame, copies PosRefrence's world position onto this object, if PosRefrence is set.
 */
using UnityEngine;

public class UIItemPosHelper : MonoBehaviour 
{
    public GameObject PosRefrence = null;
    void Update()
    {
        if (PosRefrence == null)
            return;
        gameObject.transform.position = PosRefrence.transform.position;
    }
}
