/*
 * Holds a text resource split into lines: Init lets the base class load the text, splits it on
 * CRLF and appends each piece, and GetString reads one piece by index.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

// 为了ResData所需要的共性操作
// 主资源类
public class ResStringArray : ResText
{
	protected List<string> textArray = new List<string>();

	public ResStringArray(string name)
		:base(name)
	{
	}

	public bool Init(ResBundle bundle)
	{
		base.Init(bundle);

		string[] lines = Regex.Split(text, "\r\n");

		for(int i=0; i<lines.Length; ++i)
		{
			textArray.Add(lines[i]);
		}
		return true;
	}

	public int Count
	{
		get
		{
			return textArray.Count;
		}
	}

	public string GetString(int index)
	{
		// Out-of-range indices, negative ones included, give null instead of throwing.
		if(index < textArray.Count && index >= 0)
			return textArray[index];
		return null;
	}
}
