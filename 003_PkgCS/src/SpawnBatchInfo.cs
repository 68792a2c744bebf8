/*
 * Plain data for one spawn batch: its index, delays in milliseconds, gold and the monster groups
 * it spawns.
 */
using System.Collections.Generic;

/// <summary>
/// 一批出怪：批次序号、各段延迟（毫秒）、批次金币和本批的各组怪。
/// </summary>
public class SpawnBatchInfo
{
    public int batchIndex;
    public int bornCycleID;
    public int levelStartDelayMS;
    public int startDelayMS;
    public int allDeadDelayMS;
    public int batchGold;
    public List<BatchMonsterInfo> batchMonsterInfo;
}
