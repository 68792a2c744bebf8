/*
 * Plain record of a gang's id, short name, full name and icon index.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

public class BaseGangInfo
{
    public UInt32 iGangID;			//帮派ID
    public string szGangShortName;	//帮派简称
    public string szGangName;		//帮派名称
    public UInt16 wGangIconIndex;	//icon
}
