/*
 * Pools MonsterHint objects cloned from a template and exposes the open form through a static
 * Instance. ShowMonsterHint takes a free pooled hint or creates one, activates it and starts its
 * countdown with Reset. Hints deactivate themselves when their time ends, so inactive ones are
 * treated as free and reused.
 */
using UnityEngine;
using System.Collections.Generic;


public class MonsterHintForm : Form
{
    /// <summary>
    /// Set in Awake and OnOpen and cleared in OnClose, so Instance is null while the form is
    /// closed.
    /// </summary>
    private static MonsterHintForm mInstance;

    public GameObject MonsterHint_template;

    private List<MonsterHint> mCacheMonsterHints = new List<MonsterHint>();

    public static MonsterHintForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
        if (MonsterHint_template.GetComponent<MonsterHint>() == null)
        {
            MonsterHint_template.AddComponent<MonsterHint>();
        }

        // The template stays inactive, so only its clones appear and its own MonsterHint never
        // ticks.
        NGUITools.SetActive(MonsterHint_template, false);
    }

    protected override void OnOpen()
    {
        mInstance = this;

        NGUITools.SetActive(MonsterHint_template, false);
    }
    void OnDestroy()
    {
        mCacheMonsterHints.Clear();
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }
    /// <summary>
    /// 显示怪物出现的方向
    /// </summary>
    public MonsterHint ShowMonsterHint(float time,Vector3 pos)
    {
        
        MonsterHint MstthStruct = GetFreeMonsterHintInCache(ref mCacheMonsterHints);
        // Activation comes before Reset, and the position set by Reset overrides the off-screen
        // parking applied by the pool.
        NGUITools.SetActive(MstthStruct.gameObject,true);
        MstthStruct.Reset(time,pos);
        return MstthStruct;
    }

   public MonsterHint GetFreeMonsterHintInCache(ref List<MonsterHint> mCacheMonsterHints)
    {
        MonsterHint monsterHint = null;

        foreach (var monsterh in mCacheMonsterHints)
        {
            if(monsterh.gameObject != null && ! monsterh.gameObject.activeInHierarchy)
            {
                monsterHint = monsterh;
                break;
            }
        }

        if (monsterHint == null)
        {
            monsterHint = CreateMonsterHint();
            if (monsterHint != null)
            {
                mCacheMonsterHints.Add(monsterHint);
            }
        }

        if (monsterHint != null)
        {
            // Parks the hint far away until Reset positions it.
            monsterHint.gameObject.transform.localPosition = new Vector3(5000, 5000, 0);
            monsterHint.gameObject.transform.localScale = Vector3.one;
        }

        return monsterHint;
    }

   public void DeleteXuetiao(MonsterHint Mstht)
   {
       // Only drops the hint from the pool list; its object stays in the scene and is no longer
       // picked for reuse.
       mCacheMonsterHints.Remove(Mstht);
   }

    public MonsterHint CreateMonsterHint()
    {
        GameObject root = NGUITools.AddChild(this.gameObject, MonsterHint_template);
        if (null == root.GetComponent<MonsterHint>())
        {
            root.AddComponent<MonsterHint>();
        }
        NGUITools.SetActive(root, false);
        return root.GetComponent<MonsterHint>();
    }
	
}
