using System.Collections.Generic;

/// <summary>
/// Orders ports quickest answer first; ports that have not answered (pingDelay 0 or less) go last.
/// </summary>
public class SortPing : IComparer<UrlPort>
{
    public int Compare(UrlPort a, UrlPort b)
    {
        int x = a.pingDelay > 0 ? a.pingDelay : int.MaxValue;
        int y = b.pingDelay > 0 ? b.pingDelay : int.MaxValue;
        return x.CompareTo(y);
    }
}
