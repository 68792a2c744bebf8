/*
 * A singleton that survives scene loads. Once a caller starts its coroutine, the coroutine loops
 * forever: it waits twenty minutes, then runs GlobalConfig.RefreshCdnCfg to completion before
 * waiting again.
 */
using System.Collections;
using Assets.Scripts.Common;
using UnityEngine;

public class GlobalDynamicConfig : MonoSingleton<GlobalDynamicConfig>
{
    public const float RefreshCdnCfgInterval = 20 * 60;
    public bool m_debugMode = false;

    protected override void Awake()
    {
        base.Awake();
        GameObject.DontDestroyOnLoad(gameObject);
    }

    public IEnumerator RefreshCdnCfgCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(RefreshCdnCfgInterval);
            yield return StartCoroutine(GlobalConfig.RefreshCdnCfg());
        }
    }   
}
