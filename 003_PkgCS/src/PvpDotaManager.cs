/*
 * init sets up a match: it stores the map, rebuilds both card tables from their slot lists and
 * empties the wave and path caches. Before init, GetTransform returns null, so no line can load.
 * Later calls fill caches lazily: GetMonsterIds rolls each wave once, and GetBaseLine loads path
 * lines from the two map blocks and keeps them. For each joined line it also records how many
 * nodes belong to the self block, and GetBornNode and GetBornRotation read that record to place
 * each camp's spawn.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;

/// <summary>
/// 塔防 PVP 一局的双方数据：拼合的地图（combinMap，m_blocka 为自己，m_blockb 为对手）、
/// 双方上阵的塔卡、每一波的怪物和路径。两个关卡（自己/对手）共用一个。
/// </summary>
public class PvpDotaManager
{
    public CombinMap combinMap = null;

    private Dictionary<ushort, TowerCard> mSelfCards = new Dictionary<ushort, TowerCard>();
    private Dictionary<ushort, TowerCard> mRivalCards = new Dictionary<ushort, TowerCard>();
    private Dictionary<int, List<ushort>> mMonsterIds = new Dictionary<int, List<ushort>>();
    /// <summary>
    /// Path lines cached under the camp's value times 100 plus the path index. For example, a camp
    /// value of 1 with index 5 gives key 105. A line that fails to load is not stored, so the next
    /// call tries again.
    /// </summary>
    private Dictionary<int, BaseLine> mLines = new Dictionary<int, BaseLine>();

    /// <summary>
    /// 卡牌按上阵位置放入，位置从 1 起即塔位编号；空位（null）不放。
    /// </summary>
    public void init(CombinMap map, List<PkgCS.CardItem> selfCards, List<PkgCS.CardItem> rivalCards)
    {
        combinMap = map;
        FillCards(mSelfCards, selfCards);
        FillCards(mRivalCards, rivalCards);
        mMonsterIds.Clear();
        mLines.Clear();
    }

    /// <summary>
    /// Keys come from the list index, not from a count of filled slots. [A, null, B] gives keys 1
    /// and 3, and an item that CardCreator does not turn into a TowerCard leaves its key empty too.
    /// </summary>
    private static void FillCards(Dictionary<ushort, TowerCard> cards, List<PkgCS.CardItem> items)
    {
        cards.Clear();
        if (null == items)
            return;
        for (int i = 0; i < items.Count; i++)
        {
            if (null == items[i])
                continue;
            TowerCard card = CardCreator.CreateCard(items[i]) as TowerCard;
            if (null != card)
                cards[(ushort)(i + 1)] = card;
        }
    }

    public Dictionary<ushort, TowerCard> GetCards(PvpDotaCamp camp)
    {
        return camp == PvpDotaCamp.Camp_Rival ? mRivalCards : mSelfCards;
    }

    /// <summary>
    /// 一方的战力：上阵各塔战力之和。
    /// </summary>
    public int GetFightScore(PvpDotaCamp camp)
    {
        int score = 0;
        foreach (TowerCard card in GetCards(camp).Values)
            score += card.GetTowerFighting();
        return score;
    }

    /// <summary>
    /// Every camp other than Camp_Rival, Camp_Max included, maps to m_blocka.
    /// </summary>
    public Transform GetTransform(PvpDotaCamp camp)
    {
        if (null == combinMap)
            return null;
        return camp == PvpDotaCamp.Camp_Rival ? combinMap.m_blockb : combinMap.m_blocka;
    }

    /// <summary>
    /// 第 index 波的怪物。第一次取时按掉落表随机（VDMath 的种子双方相同），之后两个关卡取到的都是这一份。
    /// </summary>
    public List<ushort> GetMonsterIds(int index)
    {
        List<ushort> ids;
        if (!mMonsterIds.TryGetValue(index, out ids))
        {
            ids = ResDataSingleton<PvpDotaDataMgr>.Instance().GenaraPvpDotaMonsters();
            mMonsterIds[index] = ids;
        }
        return ids;
    }

    /// <summary>
    /// 路径 4 到 6 是一方地图块自己的分线（块内的 PathLine1 到 3）；其余路径是两块共用的线：
    /// 自己块的线接上对手块同号的线（对手块的线反向接在尾部），双方的怪各从自己那一段的起点出发。
    /// </summary>
    public BaseLine GetBaseLine(int index, PvpDotaCamp camp)
    {
        int key = (int)camp * 100 + index;
        BaseLine line;
        if (mLines.TryGetValue(key, out line))
            return line;
        if (index >= 4 && index <= 6)
        {
            line = LoadLine(GetTransform(camp), index - 3);
            if (null != line)
                line.index = index;
        }
        else
        {
            line = LoadLine(GetTransform(PvpDotaCamp.Camp_Myself), index);
            BaseLine rival = LoadLine(GetTransform(PvpDotaCamp.Camp_Rival), index);
            if (null != line)
            {
                // The self part's node count is saved before joining, because once CombinLine
                // appends the rival part, that count is the node where the rival part begins.
                mSelfPartNodes[index] = line.GetNodeCount();
                if (null != rival)
                    line.CombinLine(rival, CombinType.TailToTail);
            }
        }
        if (null != line)
            mLines[key] = line;
        return line;
    }

    private Dictionary<int, int> mSelfPartNodes = new Dictionary<int, int>();

    private static BaseLine LoadLine(Transform block, int lineindex)
    {
        if (null == block)
            return null;
        Transform path = Util.FindTransfrom(block, SAConst.PathLineName + lineindex, false);
        return null != path ? Util.GetBaseLine(path, lineindex) : null;
    }

    /// <summary>
    /// 出生节点：共用线上对手从自己那一段（接在后半）的起点出发，其余都从 0 出发。
    /// </summary>
    public int GetBornNode(PvpDotaCamp camp, int index)
    {
        if (camp != PvpDotaCamp.Camp_Rival || (index >= 4 && index <= 6))
            return 0;
        // Loads the shared line under the Camp_Max key, which fills mSelfPartNodes. If the self
        // part had 8 nodes, the rival spawns at node 8.
        GetBaseLine(index, PvpDotaCamp.Camp_Max);
        int nodes;
        return mSelfPartNodes.TryGetValue(index, out nodes) ? nodes : 0;
    }

    /// <summary>
    /// 出生朝向：出生节点指向下一个节点的方向。
    /// </summary>
    public Quaternion GetBornRotation(PvpDotaCamp camp, int index)
    {
        // Shared paths are fetched with Camp_Max, the same cache entry that GetBornNode fills, so
        // both camps read one joined line.
        BaseLine line = (index >= 4 && index <= 6) ? GetBaseLine(index, camp) : GetBaseLine(index, PvpDotaCamp.Camp_Max);
        int node = GetBornNode(camp, index);
        Vector3 from, to;
        // Falls back to identity when either node is missing or the two nodes coincide, because
        // LookRotation needs a non-zero direction.
        if (null != line && line.GetNode(node, out from) && line.GetNode(node + 1, out to) && (to - from).sqrMagnitude > 0)
            return Quaternion.LookRotation(to - from);
        return Quaternion.identity;
    }

    /// <summary>
    /// 随机挑选 count 个已拥有的塔（不重复），不够时以 0 补位。
    /// </summary>
    public static List<uint> GeneraRamdomIds(int count)
    {
        List<uint> owned = new List<uint>();
        foreach (CardBase card in CardPack.GetAllOwnedCards())
        {
            TowerCard tower = card as TowerCard;
            if (null != tower && !owned.Contains(tower.ResID))
                owned.Add(tower.ResID);
        }
        List<uint> ids = new List<uint>();
        for (int i = 0; i < count; i++)
        {
            if (owned.Count == 0)
            {
                ids.Add(0);
                continue;
            }
            // Random.Range with int arguments excludes the upper bound, and each picked id is
            // removed from the pool, so no tower repeats. With two owned towers and count 4, the
            // result is those two in random order followed by 0, 0.
            int pick = Random.Range(0, owned.Count);
            ids.Add(owned[pick]);
            owned.RemoveAt(pick);
        }
        return ids;
    }

    /// <summary>
    /// 与 GeneraRamdomIds 相同的随机阵容，做成卡牌数据；空位为 null。
    /// </summary>
    public static List<PkgCS.CardItem> GetCardItems(int count)
    {
        List<PkgCS.CardItem> items = new List<PkgCS.CardItem>();
        foreach (uint id in GeneraRamdomIds(count))
        {
            TowerCard card = 0 != id ? CardPack.GetOwnedTowerCard(id) : null;
            // An id of 0, or an id no longer found as an owned tower, gives a null slot. FillCards
            // later skips that slot while the others keep their positions.
            items.Add(null != card ? CardCreator.CreateCardItem(card) : null);
        }
        return items;
    }
}
