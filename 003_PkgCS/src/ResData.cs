/*
 * Holds rows of type TData keyed by a ulong id. getDatas hands out the live dictionary, not a
 * copy. When the id is missing, GetDataById logs this object's text and the id, then returns null.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

// 主资源类
public class ResData<TData, TFactory>
	: ResStringArray
	where TData : ContainPrimaryKey
	where TFactory : IDataFactory<TData>,new()
{
	protected virtual bool ProcessEx(string param)
	{
		return true;
	}

	protected Dictionary<ulong, TData> dataRes = new Dictionary<ulong, TData>();

	public ResData(string name)
		:base(name)
	{
		dataRes.Clear();
	}

	public Dictionary<ulong, TData> getDatas()
	{
		return dataRes;
	}

    public TData GetDataById(ulong id)
	{
		if(dataRes.ContainsKey(id))
			return dataRes[id];
		Util.LogError(ToString() + " Error id " + id);
		return null;
	}
}
