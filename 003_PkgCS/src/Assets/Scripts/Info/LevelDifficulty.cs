/*
 * Level difficulty values, and record indices in which EASY equals Prim (0) and MAX_DIFFICULT is
 * 2.
 */
namespace Assets.Scripts.Info
{
    //!< 关卡难度：普通与困难
    public enum LevelDifficulty
    {
        Prim = 0,
        High = 1
    }

    //!< 关卡记录中的难度下标
    public enum LevelDifficultyType
    {
        EASY = LevelDifficulty.Prim,
        MAX_DIFFICULT = 2
    }
}
