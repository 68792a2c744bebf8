/*
 * Pulses the alpha of this object's material between 0.3 and 0.8 as a cosine of the seconds since
 * the shared static nowTime, repeating about every 1.57 seconds; Awake and OnEnable apply it at
 * once.
 */
using UnityEngine;

public class AlphaTween : MonoBehaviour
{
    Material material;

    public static float nowTime;

    void Awake ()
    {
        MeshRenderer mr = GetComponent<MeshRenderer>();
        if (null != mr)
        {
            material = mr.material;
        }
        Update();
    }

    void OnEnable()
    {
        Update();
    }

	void Start () 
    {
	
	}
	
	void Update () 
    {
        if (null != material)
        {
            Color color = material.color;
            color.a = Mathf.Cos((Time.time - nowTime) * 4) / 2 + 0.5f;
            color.a = color.a * 0.5f;
            color.a = color.a + 0.3f;
            material.color = color;
        }
	}
}
