/*
 * Grid data for one leaderboard row: the one-based rank and the server's rank entry.
 */
using Assets.Scripts.GameSystem;
using PkgCS;

public class PvpRankItemData : UIItemData
{
    public int rank;

    public CSRTPvpPlayerRankContext rankInfo;

    public PvpRankItemData(int ra, CSRTPvpPlayerRankContext info)
    {
        rank = ra;
        rankInfo = info;
    }
}
