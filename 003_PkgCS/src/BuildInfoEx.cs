/*
 * A MonoBehaviour whose SetBuildInfo does nothing until a subclass overrides it.
 */
using UnityEngine;

public class BuildInfoEx : MonoBehaviour
{
    public virtual void SetBuildInfo(BuildInfo info)
    {

    }
}
