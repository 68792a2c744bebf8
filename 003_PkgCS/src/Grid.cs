/*
 * Holds one cell's axis-aligned box, given by centre and size, with its grid coordinate, and
 * returns any of the box's eight corners.
 */
using UnityEngine;

public class Grid
{
    public Vector3 center;
    public Vector3 size;

    public GridCoord coord;

    //获取长方体角点
    public Vector3 GetCellBoxPoint(EBoxPoint index)
    {
        // Corners are half the size away from the centre on each axis. Example: centre (0,0,0) and
        // size (2,1,2) give EBLeftBottom (-1,-0.5,-1) and EURightTop (1,0.5,1). EB names take the
        // lower y and EU names the upper y; Left/Right pick x and Bottom/Top pick z. A value
        // matched by no case returns Vector3.zero.
        Vector3 pos = Vector3.zero;
        if (null != this)
        {
            Vector3 boxMin = center - size / 2;
            Vector3 boxMax = center + size / 2;

            switch (index)
            {
                case EBoxPoint.EBLeftBottom: pos = boxMin; break;
                case EBoxPoint.EBLeftTop: pos = new Vector3(boxMin.x, boxMin.y, boxMax.z); break;
                case EBoxPoint.EBRightBottom: pos = new Vector3(boxMax.x, boxMin.y, boxMin.z); break;
                case EBoxPoint.EBRightTop: pos = new Vector3(boxMax.x, boxMin.y, boxMax.z); break;

                case EBoxPoint.EULeftBottom: pos = new Vector3(boxMin.x, boxMax.y, boxMin.z); break;
                case EBoxPoint.EULeftTop: pos = new Vector3(boxMin.x, boxMax.y, boxMax.z); break;
                case EBoxPoint.EURightBottom: pos = new Vector3(boxMax.x, boxMax.y, boxMin.z); break;
                case EBoxPoint.EURightTop: pos = boxMax; break;
            }
        }
        return pos;
    }
}
