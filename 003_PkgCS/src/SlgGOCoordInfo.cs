/*
 * Plain data record pairing a map type with castle grid coordinates and their count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Debugger;
using PkgCS;
using UnityEngine;

public class SlgGOCoordInfo
{
    public byte bMapType;
    public byte bPosCnt;   
    public GridCoord[] astCastlePos;//根据bPosCnt决定 有效数组个数
}
