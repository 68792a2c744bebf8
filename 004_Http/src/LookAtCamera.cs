/*
 * Turns this object every frame so its forward is the reverse of the main camera's forward, facing
 * back toward the camera.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour {
    void Awake()
    {
        if (null != Camera.main)
        {
            Vector3 camForward = Camera.main.transform.forward * -1.0f;
            this.transform.forward = camForward;
        }
    }

    void Update()
    {
        if (null != Camera.main)
        {
            Vector3 camForward = Camera.main.transform.forward * -1.0f;
            this.transform.forward = camForward;
        }
    } 
}
