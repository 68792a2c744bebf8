/*
 * Adds a rank range and a king-rank flag to the PvP record. The copy constructor copies only the
 * level, the rank text and the two award counts from the source. It resets the range to 0–0 and
 * clears the flag, so a caller must set StartRank, EndRank and IsKingRank afterwards.
 */
namespace Assets.Scripts.Framework.ResDataModule
{
    public class ResPvPInfoExt :RESINFO.ResPvPInfo

    {
        private int _iStartRank;
        private int _iEndRank;
        private bool _bKingRank = false;
        public ResPvPInfoExt(){

        }
        public ResPvPInfoExt(RESINFO.ResPvPInfo info){
            _bKingRank = false;
            _iStartRank = 0;
            _iEndRank = 0;
            this.bLevel = info.bLevel;

            // Only the array reference is assigned, so this object and the source share one
            // szRankText buffer; writing bytes through either changes both.
            this.szRankText = info.szRankText;
            this.nDailyAward = info.nDailyAward;
            this.nRankAward = info.nRankAward;
        }
        public int StartRank
        {

            get { return _iStartRank; }
            set { _iStartRank = value; }
        }
        public int EndRank
        {

            get { return _iEndRank; }
            set { _iEndRank = value; }
        }
        public bool IsKingRank
        {

            get { return _bKingRank; }
            set { _bKingRank = value; }
        }
    }
}
