//!< LevelMgr.ShowRange 的范围样式（int 参数）
public static class RangeType
{
    public const int general = (int)FormStyle.Range;
}
