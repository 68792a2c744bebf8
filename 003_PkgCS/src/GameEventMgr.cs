using System.Collections.Generic;
using System.Reflection;
using BehaviorLibrary;
using UnityEngine;

/// <summary>
/// Runs the levels that LevelInfoCenter hands over: AddGameEvent starts a level's state machine at
/// once (before its fight form is pushed, so the form's listeners come after the level's reset) and
/// ticks it once a level frame from LevelMgr while the battle runs, until its state machine has
/// called Destroy (the end states do, once the result is out); setting Start begins the game
/// of every level. ClearEvent forgets them. Behaviour-tree event nodes name their action as one of
/// this class's public methods, which CreateAction binds to the shared instance.
/// </summary>
public class GameEventMgr : SingletonObj<GameEventMgr>
{
    private bool m_start;

    private readonly List<BaseLevel> m_levels = new List<BaseLevel>();

    public bool Start
    {
        get { return m_start; }
        set
        {
            bool begins = value && !m_start;
            m_start = value;
            if (begins)
                foreach (BaseLevel level in m_levels.ToArray())
                    level.OnGameStart();
        }
    }

    public void AddGameEvent(BaseLevel level)
    {
        m_levels.Add(level);
        level.InitFSM();
        SingletonObj<LevelMgr>.Get().LevelUpdateCallback -= Tick;
        SingletonObj<LevelMgr>.Get().LevelUpdateCallback += Tick;
    }

    private void Tick()
    {
        if (!m_start)
            return;
        foreach (BaseLevel level in m_levels.ToArray())
            if (!level.NeedDestroy())
                level.HandleUpdate();
    }

    /// <summary>
    /// Leaving the battle: the levels' pending delayed events are dropped and the levels forgotten.
    /// </summary>
    public void ClearEvent()
    {
        foreach (BaseLevel level in m_levels)
            if (null != level.GetEventMgr())
                level.GetEventMgr().ClearDelayEvents();
        m_levels.Clear();
        SingletonObj<LevelMgr>.Get().LevelUpdateCallback -= Tick;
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
