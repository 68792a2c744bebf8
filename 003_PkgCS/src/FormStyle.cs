/// <summary>
/// Which range mesh LevelMgr.ShowRange shows.
/// </summary>
public enum FormStyle
{
    Range,
    CardRange,
}
