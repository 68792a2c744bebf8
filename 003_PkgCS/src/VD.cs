/*
 * Root game singleton that survives scene loads and drives startup and per-tick updates. Start
 * sets up loggers, config objects, resources, UI forms and the online module. It then shows the
 * login form and loads the login scene, and when loading finishes it switches the login UI to home
 * and runs the login preload. FixedUpdate pumps crypto seed, UI model, processor, tutorial,
 * graphics quality and HTTP updates and keeps the screen in step with landscape device
 * orientation. Chat messages are saved on pause once started, and on quit.
 */
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Assets.Scripts.Logical.Online;
using Http;
using LuaFramework;
using UnityEngine;
using WebCore;

public class VD : MonoSingleton<VD>
{
	protected override void Awake()
	{
		base.Awake();
		// A value of -1 lets the platform use its default frame rate.
		Application.targetFrameRate = -1;
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		ssGFXQuality instance = ssGFXQuality.Instance;
	}

	private void Start()
	{
		if (!Const.ReleaseVersion)
		{
			Util.Add<HUDFPS>(base.transform);
		}
		// A value of -1 is SleepTimeout.NeverSleep, which keeps the screen awake.
		Screen.sleepTimeout = -1;
		Application.runInBackground = true;
		// InitManagers runs first because it adds the FormManager that PushForm uses below.
		this.InitManagers();
		Singleton<OnlineModule>.Instance().Initialize();
		NetworkMsgHandler.RegisterNotifications();
		CurrentLevelInfo.GameMode = (int)MapGameMode.PVPLogin;
		MonoSingleton<FormManager>.Instance().PushForm("LoginState", true);
		// Set before the level load so that, from this point on, OnApplicationPause saves chat
		// messages.
		this.bStart = true;
		SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", delegate(bool ret)
		{
			// The load callback switches to the home UI only if a LoginState instance exists, but
			// it runs the login preload in either case.
			if (LoginState.Instance != null)
			{
				LoginState.Instance.SetUIState(LoginState.UIState.UI_HOME);
			}
			SingleObj<PreLoadMgr>.Inst.LoginPreLoad();
			
		}, false, "LoadingForm");
	}

	private void InitManagers()
	{
		ssLogger.Init();
		GlobalDynamicConfig globalDynamicConfig = Util.CreateUObj<GlobalDynamicConfig>();
		globalDynamicConfig.gameObject.name = "GlobalConfig";
		ExceptionHandler exceptionHandler = Util.CreateUObj<ExceptionHandler>(globalDynamicConfig.transform);
		exceptionHandler.name = "Root";
		Util.Add<MonoSingleRoot>(new GameObject
		{
			transform = 
			{
				parent = exceptionHandler.transform
			},
			name = "MonoSingletonRoot"
		});
		SingletonObj<ResManager>.Get().ExtractLuaResource();
		// FormManager and the form dependencies are set up only when a "UI Root" object exists in
		// the scene.
		GameObject uiRoot = GameObject.Find("UI Root");
		if (null != uiRoot)
		{
			uiRoot.AddComponent<FormManager>();
			FormDependSetting.RegisterFormDepends();
		}
		SingleObj<FunctionMgrFactory>.Inst.Init();
	}

	protected void OnApplicationQuit()
	{
		SingleObj<ChatManager>.Inst.SaveChatMsg();
		MonoSingleton<VD>.DestroyInstance();
	}

	public Processor Processor
	{
		get
		{
			return this._processor;
		}
	}

	private void FixedUpdate()
	{
		TCryptoSeed.Update();
		SingleObj<UIModelMgr>.Inst.FixedUpdate();
		// Tracks only the two landscape orientations. Any other device orientation leaves the
		// screen orientation unchanged.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
		{
			if (Screen.orientation != UnityEngine.ScreenOrientation.LandscapeLeft)
			{
				Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
			}
		}
		else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != UnityEngine.ScreenOrientation.LandscapeRight)
		{
			Screen.orientation = UnityEngine.ScreenOrientation.LandscapeRight;
		}
		this.Processor.Update();
		MonoSingleton<LuaManager>.Instance().UpdateTutorial();
		ssGFXQuality.Instance.Tick();
		TCryptoSeed.Update();
		MonoSingleton<HttpManager>.Instance().Dispatch();
		Singleton<HttpWorker>.Instance().Update();
	}

	private void QuitOkCallback(object[] param)
	{
		base.StartCoroutine("ApplicationQuit");
	}

	private void QuitCancelCallback(object[] param)
	{
		// Restores the time scale held in m_oriTimeScale, which is 1 unless changed elsewhere.
		Time.timeScale = this.m_oriTimeScale;
		if (MonoSingleton<SoundManager>.Instance() != null)
		{
			MonoSingleton<SoundManager>.Instance().ResumeBGM();
		}
	}

	public void Destory(GameObject go)
	{
		if (go != null)
		{
			UnityEngine.Object.Destroy(go);
		}
	}

	public void DestoryObjectByName(string gameObjectName)
	{
		this.Destory(GameObject.Find(gameObjectName));
	}

	private void OnApplicationPause(bool pause)
	{
		if (pause && this.bStart)
		{
			SingleObj<ChatManager>.Inst.SaveChatMsg();
		}
	}

	/// <summary>
	/// Expects "cid=&lt;value&gt;". For example, "cid=abc" stores "abc". Any other shape, such as
	/// "cid=a=b" with three parts, is ignored.
	/// </summary>
	public void IgexinMessage(string str)
	{
		string[] parts = str.Split(new char[]
		{
			'='
		});
		if (parts.Length == 2 && parts[0] == "cid")
		{
			LoginState.igeXinId = parts[1];
			Debug.Log("cid : " + parts[1]);
		}
	}

	public bool IsSelfEditorMode = false;

	private readonly Processor _processor = new Processor();

	private bool bStart = false;

	private float m_oriTimeScale = 1f;
}
