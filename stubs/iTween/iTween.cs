// Stand-in for iTween: each tween is an iTween component on its target that runs for its time and then removes itself.
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { ShakeScale, ShakeRotation, RotateTo }

    Kind kind;
    Vector3 amount, from;
    float time, elapsed;

    // Scale jitters by up to amount on each axis, fading out, then returns to where it was.
    public static void ShakeScale(GameObject target, Vector3 amount, float time) => Launch(target, Kind.ShakeScale, amount, time);

    // Local Euler angles jitter by up to amount on each axis, fading out, then return to where they were.
    public static void ShakeRotation(GameObject target, Vector3 amount, float time) => Launch(target, Kind.ShakeRotation, amount, time);

    // Turns the world rotation to the given Euler angles along the shortest way.
    public static void RotateTo(GameObject target, Vector3 rotation, float time) => Launch(target, Kind.RotateTo, rotation, time);

    // Removes every tween on the target, leaving it where it is.
    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>()) Destroy(t);
    }

    // One frame of easing from current towards target: the gap shrinks by speed * deltaTime of itself.
    public static float FloatUpdate(float current, float target, float speed) =>
        current + (target - current) * Mathf.Clamp(speed * Time.deltaTime, 0f, 1f);

    static void Launch(GameObject target, Kind kind, Vector3 amount, float time)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.amount = amount;
        t.time = time;
        Transform tr = target.transform;
        t.from = kind == Kind.ShakeScale ? tr.localScale : kind == Kind.ShakeRotation ? tr.localEulerAngles : tr.eulerAngles;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0f ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
        Transform tr = transform;
        switch (kind)
        {
            case Kind.ShakeScale: tr.localScale = from + Jitter(1f - t); break;
            case Kind.ShakeRotation: tr.localEulerAngles = from + Jitter(1f - t); break;
            case Kind.RotateTo:
                tr.eulerAngles = new Vector3(TurnAngle(from.x, amount.x, t), TurnAngle(from.y, amount.y, t), TurnAngle(from.z, amount.z, t));
                break;
        }
        if (t >= 1f) Destroy(this);
    }

    // From angle a towards b the short way round, t of the way (degrees).
    static float TurnAngle(float a, float b, float t) => a + (((b - a) % 360f + 540f) % 360f - 180f) * t;

    Vector3 Jitter(float strength) => strength <= 0f ? Vector3.zero :
        new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z)) * strength;
}
