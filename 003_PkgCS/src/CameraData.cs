/*
 * Stores and restores a camera's position, rotation, projection type and view size. viewValue
 * holds orthographicSize when bOrthographic is set and fieldOfView otherwise.
 */
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using Debugger;

public class CameraData
{
    public Vector3 position;

    public Quaternion rotation;

    public bool bOrthographic = false;

    public float viewValue = 0;   

    //获取摄像机参数
    public static CameraData GetCameraParam(Camera camera)
    {
        CameraData camerdata = new CameraData();
        camerdata.position = camera.transform.position;
        camerdata.rotation = camera.transform.rotation;
        camerdata.bOrthographic = camera.orthographic;
        if (camerdata.bOrthographic)
            camerdata.viewValue = camera.orthographicSize;
        else
            camerdata.viewValue = camera.fieldOfView;
        return camerdata;

    }

    //设置摄像机信息
    public void SetCameraParam(Camera camera)
    {
        camera.transform.position = this.position;
        camera.transform.rotation = this.rotation;
        // The projection type is set before viewValue is applied, so the value goes to the field
        // that matches the restored projection.
        camera.orthographic = bOrthographic;
        if (camera.orthographic)
            camera.orthographicSize = this.viewValue;
        else
            camera.fieldOfView = this.viewValue;
    }
}
