/*
 * Abstract base for types that report a ulong key through GetId.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public abstract class ContainPrimaryKey
{
	public abstract ulong GetId();
	public ContainPrimaryKey(string param)
	{
	}
}
