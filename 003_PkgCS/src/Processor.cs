/*
 * Holds two GameEventManager instances and a pause flag, and passes per-frame updates and resets
 * on to both managers. Reset clears Started, resets CurrentLevelInfo, restores Unity's time scale
 * to 1 and leaves the processor paused, so play must be unpaused again afterwards.
 */
using System.ComponentModel;
using Assets.Scripts.Info;
using UnityEngine;
public class Processor
{
	public GameEventManager gameEventManager
	{
		get
		{
			return this.m_gameEventManager;
		}
	}
	public GameEventManager gameEventManagerExt
	{
		get
		{
			return this.m_gameEventManagerExt;
		}
	}
	[DefaultValue(false)]
	public bool Started
	{
		get;
		protected set;
	}
	/// <summary>
	/// Only records the flag: Update does not check it, so the managers keep ticking.
	/// </summary>
	public void Pause(bool bPause)
	{
		if (this.m_Paused == bPause)
		{
			return;
		}
		this.m_Paused = bPause;
	}
	public bool IsPaused()
	{
		return this.m_Paused;
	}
	public void Update()
	{
		// The main manager always updates before the extension manager.
		this.m_gameEventManager.Update();
		this.m_gameEventManagerExt.Update();
	}
	public void Restart()
	{
		this.Reset();
		this.m_Paused = true;
	}
	public void Reset()
	{
		this.Started = false;
		CurrentLevelInfo.Reset();
		UnityEngine.Time.timeScale = 1f;
		this.m_Paused = true;
		this.m_gameEventManager.Reset();
		this.m_gameEventManagerExt.Reset();
	}
	private uint m_CurrentFrameCount = 0u;
	private uint m_StartGameFrame = 0u;
	private GameEventManager m_gameEventManager = new GameEventManager();
	private GameEventManager m_gameEventManagerExt = new GameEventManager();
	private bool m_Paused = true;
	private int m_iCurrentGameMode = 0;
}
