/*
 * Grid item data that names a resource by type, id and count, with the integer type cast to
 * RESOUCES_TYPE.
 */
using PkgCS;
using RESINFO;
using UnityEngine;

public class ResouceItem : UIItemData
{
    public RESOUCES_TYPE resouceType;
    public int resouceID;
    public int resouceCnt;

    public ResouceItem(int type, int id, int num)
    {
        this.resouceType = (RESOUCES_TYPE)type;
        this.resouceID = id;
        this.resouceCnt = num;
    }
}
