/*
 * Drives the login screen's server picker: a row of group toggles, each covering ten server ids, a
 * server list for the chosen group, and a page of the player's existing characters. RefreshGroup
 * creates the toggles. RefreshCharItems decides whether the character page or group 1 is selected
 * first. Clicking a group rebuilds its server list in a coroutine. m_NowServerGroup records the
 * current toggle and keeps toggle values in step. Clicking a server or character row selects that
 * server in LoginState and moves the login UI to its start state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Common;

public class LoginPanelSvrList : MonoBehaviour
{
     public  GameObject     m_ServerSuggest      ;
     public  UIButton       m_ServerItem         ;
     public  UIGrid         m_ServerItems        ;
     public  UIToggle       m_SvrGroupItem       ;
     public  UIGrid         m_SvrGroupItems      ;
     public  UIButton       m_CharItem           ;
     public  UIGrid         m_CharItems          ;
     public  GameObject     m_CharPage           ;
     public  UIToggle       m_CharPageToggle     ;

    UIToggle        _nowServerGroup        ;
      /// <summary>
      /// The setter turns the previously current toggle off and the new one on, so assigning here
      /// keeps one selected; assigning null only clears the old one.
      /// </summary>
      public  UIToggle       m_NowServerGroup        
    {
        get 
        {
            return _nowServerGroup;
        }
        set
        {
            if (_nowServerGroup)
                _nowServerGroup.value = false;
            _nowServerGroup = value;
            if (_nowServerGroup)
                _nowServerGroup.value = true;
        }
    }

    void Awake()
    {
        UIEventListener.Get(m_CharPageToggle.gameObject).onClick = OnClickCharToggle;
    }
    
    void OnEnable( )
    {
        //对弹框进行复位，重新创建
        UIToggle preToggle = m_NowServerGroup;
        // Re-enabling rebuilds the list for the previously chosen group. The field is nulled
        // directly, so OnClickGroup sees a change and restarts the coroutine while the toggle
        // itself stays on. The character toggle is skipped because it has no server list.
        if ( null != preToggle && preToggle != m_CharPageToggle)
        {
            _nowServerGroup = null;
            OnClickGroup(preToggle.gameObject);
        }
    }

    void Destroy()
    {

    }

    void  ClearServeItems()
    {
        if(null != m_ServerItems)
        {
            for(int i = 0; i < m_ServerItems.transform.childCount; i++)
            {
                Transform child = m_ServerItems.transform.GetChild(i);
                // Unity finishes these destructions later in the frame, so the child count and
                // indices stay valid while the loop runs.
                DestroyObject(child.gameObject);
            }
        }
    }

    void  PushServerItem(ServerInfo server)
    {
        GameObject instance = Instantiate(m_ServerItem.gameObject) as GameObject;
        instance.SetActive(true);

        UILabel label = Util.Get<UILabel>(instance,"servername");
        if (null != label )
        {
            // The text is the id, the localised area word, then the name; the GameObject itself is
            // named by serverid, which OnClickServer parses back.
            label.text = server.id + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("区") +" "+ server.name;
        }
        instance.name = server.serverid.ToString();

        //设置状态
        GameObject stateGameobj = Util.Child(instance, "serverstate_" + server.state);
        if (null != stateGameobj)
            NGUITools.SetActive(stateGameobj, true);

        instance.transform.parent = m_ServerItems.transform;
        instance.transform.localScale = Vector3.one;
        UIEventListener.Get(instance).onClick = OnClickServer;
    }

    

    void  RefreshSuggestServerInfo(ServerInfo proserver)
    {
        if (proserver == null)
            return;
        if (null != m_ServerSuggest)
        {
            UILabel label = Util.Get<UILabel>(m_ServerSuggest,"servername");
            if (null != label)
                label.text = proserver.id + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("区") + " " +proserver.name;

            EServerState state;

            // Hides the marker for each state value 1 to 3, then shows the one equal to the
            // suggested server's state; any other state leaves all of them hidden.
            for(int i = 1;i < 4; i++)
            {
                 state = (EServerState) i;
                 GameObject stateGameobj = Util.Child(m_ServerSuggest, "serverstate_" + state);
                 NGUITools.SetActive(stateGameobj, false);
                 if (null != stateGameobj && state == proserver.state)
                 {
                     NGUITools.SetActive(stateGameobj, true);
                 }
            }
        }
    }

    public IEnumerator  RefreshServerList(int groupid)
    {
        ClearServeItems();
        NGUITools.SetActive(m_ServerItems.gameObject, false);

        List<ServerInfo> serverInfoList = LoginState.Instance.m_servers;
        foreach(ServerInfo server in serverInfoList)
        {
            // Group n covers ids (n-1)*10+1 to n*10, so group 3 keeps servers 21 to 30.
            if (server.id >= GetGroupBegin(groupid) && server.id <= GetGroupEnd(groupid))
                PushServerItem(server);
             // Yields once per server, matched or not, which spreads item creation over frames;
             // the grid stays hidden until the loop ends and is then re-enabled to lay out.
             yield return 1;
        }
        NGUITools.SetActive(m_ServerItems.gameObject, true);
        m_ServerItems.enabled = true;

        ServerInfo prosvr = LoginState.Instance.GetPriorServer();
        RefreshSuggestServerInfo(prosvr);
    }

    void PushCharItem(SvrAreaItem areaItem)
    {
        GameObject instance = Instantiate(m_CharItem.gameObject) as GameObject;
        instance.SetActive(true);

        UILabel label = Util.Get<UILabel>(instance, "charinfo/name");
        if (null != label)
        {
            // The character name arrives as raw bytes and is converted to text here.
            label.text = StringUtility.AutoCJK936_UTF8BytesToString(areaItem.szCharName);
        }
        // Named by area id, which OnClickServer parses and looks up as a server id.
        instance.name = areaItem.dwAreaId.ToString();

        UILabel label2 = Util.Get<UILabel>(instance, "charinfo/servername");
        ServerInfo serverinfo = LoginState.Instance.GetServerById((int)areaItem.dwAreaId);
        if (null != label2 && null != serverinfo)
            label2.text = areaItem.dwAreaId + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("区") + " " + serverinfo.name;

        UILabel label3 = Util.Get<UILabel>(instance, "charinfo/level");
        if (null != label3)
            label3.text = "Lv " + areaItem.bLevel;


        instance.transform.parent = m_CharItems.transform;
        instance.transform.localScale = Vector3.one;
        m_CharItems.enabled = true;
        UIEventListener.Get(instance).onClick = OnClickServer;
    }

    public void RefreshCharItems( )
    {
        //刷新现有的角色列表
        List<SvrAreaItem> charInfo = LoginState.Instance.GetAllSvrList();
        //有角色的话进角色列表
         if (charInfo.Count > 0)
         {
             NGUITools.SetActive(m_ServerItems.gameObject, false);
             NGUITools.SetActive(m_CharPage.gameObject, true);
             // Selecting through the property switches the character toggle on and the previous
             // group toggle off.
             m_NowServerGroup = m_CharPageToggle;
             foreach (SvrAreaItem item in charInfo)
             {
                 PushCharItem(item);
             }
         }
         //没角色进第一个组
        else  
         {
             NGUITools.SetActive(m_ServerItems.gameObject, true);
             NGUITools.SetActive(m_CharPage.gameObject, false);
             // Picks the toggle that PushServerGroup named "1", so RefreshGroup must have run
             // first; this only marks it selected and does not fill the server list.
             m_NowServerGroup = Util.Get<UIToggle>(m_SvrGroupItems.gameObject,"1");
         }

        //刷新推荐的一个角色，没角色就是最佳推荐，有角色，就是上次进的角色
        ServerInfo proserver = LoginState.Instance.GetPriorServer();
        RefreshSuggestServerInfo(proserver);
    }

    int     GetGroupBegin( int groupid )
    {
        return (groupid-1) * 10 +1;
    }

    int     GetGroupEnd( int groupid )
    {
        return (groupid) * 10;
    }

    UIToggle    PushServerGroup( int group )
    {
        GameObject instance = Instantiate(m_SvrGroupItem.gameObject) as GameObject;
        instance.SetActive(true);

        UILabel label = Util.Get<UILabel>(instance,"groupname");
        if (null != label)
        {
            int begin = GetGroupBegin(group);
            int end = GetGroupEnd(group);
            // The label shows the id range, e.g. group 2 gives "11~20" followed by the localised
            // area word.
            label.text = begin +"~"+ end + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("区");
        }
        instance.name = group.ToString();
        if (null != instance)
            NGUITools.SetActive(instance, true);
        instance.transform.parent = m_SvrGroupItems.transform;
        instance.transform.localScale = Vector3.one;
        instance.transform.localPosition = Vector3.zero;
        UIEventListener.Get(instance).onClick = OnClickGroup;
        return instance.GetComponent<UIToggle>();
    }

    public void    RefreshGroup(List<ServerInfo> serverlist)
    {
        int maxsvrid = 0;
        foreach (ServerInfo svrinfo in serverlist)
        {
            if (svrinfo.serverid > maxsvrid)
                maxsvrid = svrinfo.serverid;
        }

        // The group count comes from the highest serverid rounded up per ten, e.g. a max serverid
        // of 25 gives ceil(2.5) = 3 groups; an empty list gives none.
        int maxGroup = Mathf.CeilToInt((maxsvrid/10f));
        UIToggle last = null;

        int i;
        for (i = 0; i < maxGroup; i++)
        {
            var toggle = PushServerGroup(i + 1);
                last = toggle;
        }

        m_SvrGroupItems.enabled = true;
    }

    public void  RebuildWidget()
    {
    }

    void OnSuggestSvrButtonClick( GameObject go )
    {
      
    }


    void    RebuildLoginArea()
    {
    }

    void    RebuildSvrItems( List<SvrAreaItem> svrList, ref LoginSvrItem[] svrItems,Transform gridTransform )
    {

    }


    void OnClickCharToggle( GameObject button )
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // Switches to the character page only when it is not already current.
        if(m_NowServerGroup != button.GetComponent<UIToggle>())
        {
            m_NowServerGroup = button.GetComponent<UIToggle>();

            NGUITools.SetActive(m_ServerItems.gameObject, false);
            NGUITools.SetActive(m_CharPage.gameObject, true);
        }
    }

    void OnClickServer( GameObject button )
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        int serverId = 0;
        // A name that fails to parse leaves serverId at 0 and the lookup decides; a click whose
        // server isn't found is ignored.
        int.TryParse(button.name, out serverId);
        //进入账号分区需要
        ServerInfo inServerInfo = LoginState.Instance.GetServerById(serverId);
        if (null == inServerInfo)
            return;
        LoginState.Instance.NowSelectServer = inServerInfo;
        LoginState.Instance.SetUIState(LoginState.UIState.UI_START);
    }

   
    void    OnClickGroup(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        int groupid = 0;
        int.TryParse(button.name, out groupid);

        m_CharPageToggle.value = false;
        if(m_NowServerGroup != button.GetComponent<UIToggle>())
        {
            m_NowServerGroup = button.GetComponent<UIToggle>();
            // Stops any rebuild still running for another group, so two coroutines never add items
            // to the same grid.
            StopAllCoroutines();
            StartCoroutine(RefreshServerList(groupid));
        }

        // Runs on every click, so even reselecting the current group swaps the character page out
        // for the server list.
        NGUITools.SetActive(m_ServerItems.gameObject, true);
        NGUITools.SetActive(m_CharPage.gameObject, false);
    }

}
