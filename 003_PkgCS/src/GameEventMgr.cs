using System.Reflection;
using BehaviorLibrary;
using UnityEngine;

/// <summary>
/// Battle-wide state and camera actions. Start is set while a battle runs; AddGameEvent records the
/// level the battle plays in, ClearEvent forgets it; behaviour-tree event nodes name their action as one of this class's
/// public methods, which CreateAction binds to the shared instance.
/// </summary>
public class GameEventMgr : SingletonObj<GameEventMgr>
{
    public bool Start;

    private BaseLevel m_level;

    public void AddGameEvent(BaseLevel level)
    {
        m_level = level;
    }

    /// <summary>
    /// Leaving the battle: the level's pending delayed events are dropped and the level forgotten.
    /// </summary>
    public void ClearEvent()
    {
        if (null != m_level && null != m_level.GetEventMgr())
            m_level.GetEventMgr().ClearDelayEvents();
        m_level = null;
    }

    /// <summary>
    /// Sets up the camera control on the current level's drag box.
    /// </summary>
    public void InitCamera()
    {
        GameObject dragBox = SingletonObj<LevelMgr>.Get().dragBox;
        BaseCameraControl control = null != dragBox ? dragBox.GetComponent<BaseCameraControl>() : null;
        if (null != control)
            control.InitCamera();
    }

    public void ShakeCamera(float lifeTime, float offset, float freq)
    {
        if (null == Camera.main)
            return;
        CameraCtr ctr = Camera.main.GetComponent<CameraCtr>();
        if (null == ctr)
            ctr = Util.Add<CameraCtr>(Camera.main.transform);
        ctr.ShakeCamera(lifeTime, offset, freq);
    }

    /// <summary>
    /// Null, with the reason logged, when there is no public method of that name and shape.
    /// </summary>
    public static BehaviourActionDelegate CreateAction(string funName)
    {
        MethodInfo method = null == funName ? null : typeof(GameEventMgr).GetMethod(funName, BindingFlags.Instance | BindingFlags.Public);
        try
        {
            return (BehaviourActionDelegate)System.Delegate.CreateDelegate(typeof(BehaviourActionDelegate), Get(), method);
        }
        catch (System.Exception e)
        {
            Util.Log(funName + "\t" + e);
            return null;
        }
    }
}
