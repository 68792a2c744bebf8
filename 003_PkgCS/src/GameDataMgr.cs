/*
 * A singleton that tracks a list of data resources. IsInit reports true only when the list exists
 * and its count equals LoadCount. Clear disposes each non-null entry and empties the list.
 * DoDestroy calls Clear.
 */
using UnityEngine;
using System.Collections.Generic;

//将所有资源统一起来
public sealed class GameDataMgr : SingletonObj<GameDataMgr>
{
	int LoadCount = 0;
	/////////////////////////////////////////////////////////
	// 单表依赖的resource bundle及data操作
	private const string baseFolder = "data/";

	List<ResObj> allDataRes;
	/////////////////////////////////////////////////////////
	public void Init()
	{
    }

	public override bool IsInit ()
	{
		// While the list has not been created, the manager reports not initialised.
		if (null == allDataRes)
			return false;
		return allDataRes.Count == LoadCount;
	}

	public void Clear()
	{
		if(allDataRes == null)
			return;

		for(int i=0, icount=allDataRes.Count; i<icount; ++i)
		{
			ResObj res = allDataRes[i];
			if(null == res)
				continue;
			
			res.Dispose();
		}
		allDataRes.Clear();
	}

	public override void DoDestroy ()
	{
		Clear ();
	}
}
