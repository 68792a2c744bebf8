/*
 * Marks a board cell that can hold an actor and shows an upgrade marker above it whose look
 * follows the player's coins. Static raycast helpers route screen clicks to the cell. ProcessClick
 * stores the hit position and requests the upgrade HUD. Update uses that stored position as the
 * trigger to spawn the marker once. Coin-change events and LateUpdate then keep an affordability
 * state that decides the marker's tint or hides it.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class LuoboGrid : UBehaviorEx
{
    public  bool    m_HaveTower = false;
    
    private GameObject  m_gGrade = null;
    private int         m_CoinNum = 0;
    private int         m_MoneyCost = 0;
    private int         m_HpCost = 0;
    private Vector3     m_Pos = Vector3.zero;
    private bool        m_bUsed = false;

    private uint        m_Update = 0;
    private uint        m_Upgrade = 0;

    public Actor3D              m_Luobo;
    public int                TowerGridIndex;
     private static  bool  ms_isUseOfflineModeList = false;
     void Awake()
     {
         // Registered here and removed in OnDestroy, which first checks that
         // MonoSingleton<VD>.Instance() is non-null.
         MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.CoinChange, OnCoinChange);
     }
 
     void OnDestroy()
     {
         if ( null != MonoSingleton<VD>.Instance())
             MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.CoinChange, OnCoinChange);
     }
 
     void OnCoinChange ( GameEventBase evt )
     {
         if (!(evt is CoinChangeEvent))
             return;
         CoinChangeEvent cevt = evt as CoinChangeEvent;
         m_CoinNum = cevt.CurrentCoin;

         // State 1 means no upgrade is affordable. State 2 means coins exceed the cost of a money
         // or hp upgrade that is not yet at max level. The comparison is strict, so with a cost of
         // 100 it takes 101 coins to reach 2.
         if(m_bUsed && m_Luobo != null)
         {
             m_Upgrade = 1;
             if(!ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax() && cevt.CurrentCoin > ResDataSingleton<PvpManager>.Instance().GetPvpMoneyUpgradeCost())
                 m_Upgrade = 2;
 
             if(!ResDataSingleton<PvpManager>.Instance().isHpLevelMax() && cevt.CurrentCoin > ResDataSingleton<PvpManager>.Instance().GetPvpHpUpgradeCost())
                 m_Upgrade = 2;
         }
     }
 
     public static bool ProcessInputEvent(Vector2 clickpos)
    {
        if (null != Camera.main)
        {
            Ray ray           = Camera.main.ScreenPointToRay(clickpos);
            RaycastHit hit;
            // Bit mask for the TowerBase layer only; the ray is limited to 200 units.
            int sceneLayerMask = 1 << LayerMask.NameToLayer("TowerBase");
            if ( Physics.Raycast(ray, out hit, 200,sceneLayerMask) )
            {
                LuoboGrid  minfo = hit.collider.transform.GetComponent<LuoboGrid>();
                // Clicks are ignored while a skill is being cast; the collider's position, not the
                // exact hit point, is passed on.
                if ( null != minfo && SingletonObj<LevelMgr>.Get().SpellingSkill == null)
                {
                    minfo.ProcessClick(hit.collider.transform.position, clickpos);
                    return true;
                }
            }
        }
        return false;
    }

    public static bool ProcessInputEventDown(Vector2 clickpos)
    {
        if (null != Camera.main)
        {
            Ray ray           = Camera.main.ScreenPointToRay(clickpos);
            RaycastHit hit;
            int sceneLayerMask = 1 << LayerMask.NameToLayer("TowerBase");
            if ( Physics.Raycast(ray, out hit, 200,sceneLayerMask) )
            {
                // Looks for a TowerGrid rather than a LuoboGrid and only reports whether one was
                // hit.
                TowerGrid  minfo = hit.collider.transform.GetComponent<TowerGrid>();
                if ( null != minfo && SingletonObj<LevelMgr>.Get().SpellingSkill == null)
                {
                    return true;
                }
            }
        }
        return false;
    }

    void Start()
    {
        Vector3 localPos = transform.localPosition;
    }

    void Update ()
    {
        // m_Pos stays zero until the first ProcessClick, so a zero position reads as not yet
        // clicked; the marker is set up at most once.
        if(!m_bUsed && m_Pos != Vector3.zero)
        {
            if(m_Luobo != null )
            {
                m_bUsed = true;

                m_MoneyCost = ResDataSingleton<PvpManager>.Instance().GetPvpMoneyUpgradeCost();
                m_HpCost = ResDataSingleton<PvpManager>.Instance().GetPvpHpUpgradeCost();

                // The marker is parented beside this cell, offset and shrunk to 0.4, and copies
                // the main camera's rotation or uses a fixed 60 degree tilt when there is no main
                // camera.
                m_gGrade  = Instantiate( Resources.Load("mesh/Upgrade") ) as GameObject;
                if(m_gGrade != null)
                {
                    m_gGrade.transform.parent = gameObject.transform.parent;
                    m_gGrade.layer = 0;
                    m_gGrade.transform.localPosition = new Vector3(1.0f, 0.3f, -0.5f);
                    m_gGrade.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                    if (null != Camera.main)
                        m_gGrade.transform.localRotation = Camera.main.transform.localRotation;
                    else
                        m_gGrade.transform.localRotation = Quaternion.Euler(new Vector3(60.0f, 0.0f, 0.0f));
                }


                m_Upgrade = 1;
                if(!ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax() && m_CoinNum > ResDataSingleton<PvpManager>.Instance().GetPvpMoneyUpgradeCost())
                    m_Upgrade = 2;

                if(!ResDataSingleton<PvpManager>.Instance().isHpLevelMax() && m_CoinNum > ResDataSingleton<PvpManager>.Instance().GetPvpHpUpgradeCost())
                    m_Upgrade = 2;
            }
        }

        if(m_bUsed)
        {
            // A destroyed actor compares equal to null in Unity, so losing the actor hides the
            // marker.
            if(m_Luobo == null && m_gGrade != null)
            {
                m_gGrade.SetActive(false);
                m_Luobo = null;
            }
        }
    }

    void LateUpdate ()
    {
        if(m_bUsed && m_Luobo != null )
        {
            // When both levels are at max, state 3 overrides the coin check and hides the marker.
            if(ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax() && ResDataSingleton<PvpManager>.Instance().isHpLevelMax())
                m_Upgrade = 3;

            // m_Update holds the last state applied, so the material is touched only when the
            // state changes.
            if(m_Update == m_Upgrade  )
                return;
            if(m_Upgrade == 2)
            {
                MeshRenderer meshr = m_gGrade.GetComponent< MeshRenderer >();
                // Affordable shows lighter grey (0.6) and unaffordable darker grey (0.2).
                meshr.material.color = new Color(0.6f, 0.6f, 0.6f);
            }
            else if(m_Upgrade == 1)
            {
                MeshRenderer meshr = m_gGrade.GetComponent< MeshRenderer >();
                meshr.material.color = new Color(0.2f, 0.2f, 0.2f);
            }
            else if(m_Upgrade == 3)
            {
                m_gGrade.SetActive(false);
            }

            m_Update = m_Upgrade;
        }
    }

    public void ProcessClick(Vector3 pos, Vector2 screenpos)
    {
        NormalLevel level = (NormalLevel)LevelInfoCenter.Instance().levelHandle;
        if (null != level)
        {
            // Clicks after the fight has ended are ignored entirely.
            if (level.fightForm.mFightEnd) return;
        }

        m_Pos = pos;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // The HUD request is sent only when an actor is assigned; the position is stored either
        // way.
        if (m_Luobo)
        {
            ShowLuoboUpgradeHudEvent shutheventRequest = new ShowLuoboUpgradeHudEvent();
            shutheventRequest.UpgradeTilePosition = pos;
            shutheventRequest.actor3d = m_Luobo;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(shutheventRequest);
        }
     
    }
}
