/*
 * Flies the object over and over from where it started to a point length units along world
 * forward, weaving to one side, and turns the child trail renderers on only while it flies. Start
 * saves the start point and the trails. Update works out the target each frame. When needmissile
 * is set, Update clears it and starts the AynMissile coroutine. That coroutine moves the object
 * for time seconds, puts it back, waits one second and sets the flag again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LineEffect : MonoBehaviour {

	Vector3 savepos;
	public float length = 15f;
	public float time = 1f;
	/// <summary>
	/// Sideways unit direction for the current flight. Zero means a new one must be chosen, and the
	/// coroutine sets it back to zero when the flight ends.
	/// </summary>
	Vector3 randir = Vector3.zero;
	
	Vector3 dir;
	Vector3 targetpos;
	/// <summary>
	/// Update clears this flag before starting a flight, and the coroutine sets it only after its
	/// one-second pause, so a new flight never starts while one is running.
	/// </summary>
	bool needmissile = true;

    private float elapse = 0;
// Use this for initialization
	void Start () {
		savepos = transform.position;
        elapse = 0;
		dir = Vector3.forward;
		trails = GetComponentsInChildren<TrailRenderer>();
	}

    void OnDestroy()
    {
        transform.position = savepos;
    }
	
	public static float Random(float min,float max )
	{

        return UnityEngine.Random.Range(min, max);
	}

    /// <summary>
    /// Draws each component between the matching components of min and max, putting the smaller
    /// bound first.
    /// </summary>
    public static Vector3 Random(Vector3 min, Vector3 max)
    {
        Vector3 result = new Vector3();
        if (min.x < max.x)
        {
            result.x = Random(min.x, max.x);
        }
        else
        {
            result.x = Random(max.x, min.x);
        }

        if (min.y < max.y)
        {
            result.y = Random(min.y, max.y);
        }
        else
        {
            result.y = Random(max.y, min.y);
        }

        if (min.z < max.z)
        {
            result.z = Random(min.z, max.z);
        }
        else
        {
            result.z = Random(max.z, min.z);
        }
        return result;
    }
    /// <summary>
    /// Missile 粒子线特效
    /// </summary>
	TrailRenderer[]  trails;
    void Update()
    {
    
        targetpos = savepos + length * dir;
		if (needmissile)
		{
            needmissile = false;
            Missile();
		}
        Debug.DrawLine(savepos, targetpos);
    }


    public void EnableTrail(bool value)
    {
        foreach(TrailRenderer line in trails)
        {
            line.enabled = value;
        }
        
    }
    //执行Missile过程

    void Missile()
    {
        StartCoroutine(AynMissile());
    }

    IEnumerator AynMissile()
    {

        Vector3 forward = targetpos - transform.position;
        forward = forward.normalized;
        // Normalizing a zero vector gives zero, so the facing is left as it is when the object
        // already sits on the target.
        if (forward.sqrMagnitude > 0)
            transform.rotation = Quaternion.LookRotation(forward);
        if (randir == Vector3.zero)
        {
            randir = Random(Vector3.one * -1f, Vector3.one);
            // Removing the part of the random vector that lies along forward leaves a direction at
            // right angles to the flight line, so the weave only pushes sideways.
            float projection = Vector3.Dot(randir, forward);
            randir = (randir - projection * forward).normalized;
            EnableTrail(true);
            

            yield return 1;
        }

        
        while (elapse < time)
        {
        
            elapse += Time.deltaTime;
            Vector3 oldeulerAngle = transform.position;
            // Vector3.Lerp clamps its factor, so if the last frame overshoots, the object still
            // lands exactly on the target.
            transform.position = Vector3.Lerp(savepos, targetpos,  elapse  / time);
            float projectiondistance = (transform.position - targetpos).magnitude;
            // The weave shrinks to nothing at the target and makes one full sine cycle per second.
            // For example, with length 15, time 1 and elapse 0.25, the object is 11.25 from the
            // target, so the offset is 11.25 / 4 × sin(π/2) ≈ 2.81 along randir.
            transform.position += randir * projectiondistance / 4 * Mathf.Sin(elapse * 2 * 3.1415f);
            // Faces the step actually taken this frame, weave included.
            transform.rotation = Quaternion.LookRotation(transform.position - oldeulerAngle);
            yield return 0;
        }
        randir = Vector3.zero;
        elapse = 0;
        transform.position = savepos;
        EnableTrail(false);
        yield return new WaitForSeconds(1f);
        needmissile = true;
    }
}
