/// <summary>
/// 一批中的一组怪：用哪套怪物参数、出几只、从哪里沿哪条路走、间隔多久（毫秒）。
/// 由 MonsterDataManager/PvpDotaDataMgr 从出怪表填写。
/// </summary>
public class BatchMonsterInfo
{
    public int batchIndex;
    public int monsterParamIndex;//在本关怪物参数表中的位置
    public int monsterCnt;
    public int lookLike;//外观编号，lookLikeMax 非 0 时在两者之间取
    public int lookLikeMax;
    public int offsetX;
    public int offsetY;
    public int radius;
    public EMonsterMoveType moveType;
    public int pathIndex;
    public int startWaypointIndex;//大于 0 时从该路点出发，并显示该出生点
    public int attackBasePoint;
    public int type;
    public int group;
    public bool isBoss;
    public int curGroupDelayMS;//本组相对批次开始的延迟
    public int eachMonsterDelayMS;//组内每只的间隔
    public int monsterSpawnPointIndex;
    public int destroyTowerEventDelay;
    public int destroyTowerNum;
    public int genProbability;
    public int captureCoinRatio;
    public int antiAbility;
    public int antiStar;
    public int pathNodeSpawnPathIndex;
    /// <summary>
    /// Reward flag kept in the anti-cheat bool wrapper; it starts null and must be assigned before
    /// it is read.
    /// </summary>
    public BoolCryptoWrapper genReward;
    public bool useGroupColor;
    /// <summary>
    /// One defence value per hit type, sized by eHitTypeMax so that each hit-type value indexes it
    /// directly.
    /// </summary>
    public int[] DefenceExts = new int[(int)EAttackExtType.eHitTypeMax];
}
