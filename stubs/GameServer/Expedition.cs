// The game-server stand-in: the expedition: a board of 29 steps (AnabasisConfig rows of a board id and difficulty) walked by the dice, whose steps hold bosses (a level to pass), boxes (AnabasisAwardConfig's price for the special ones) and buffs (AnabasisBuffConfig, a debuff cleared for its price); resets per difficulty from AnabasisGlobalConfig. The reply of CS_EXPEDITION_OP_REQ is CS_EXPEDITION_OP_RES (1299).
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    /// <summary>A role's walk on the board: where it stands and what each step has seen (EXPEDITION_SLOT_STATUS bits).</summary>
    public sealed class ExpeditionRun
    {
        public uint ResId;
        public byte Difficulty, Step, Resets;
        public readonly SortedDictionary<byte, byte> Steps = new SortedDictionary<byte, byte>();
        /// <summary>The hp percent of the towers that fought a boss (by unique id).</summary>
        public readonly Dictionary<ulong, int> Towers = new Dictionary<ulong, int>();
    }

    public sealed partial class World
    {
        AnabasisConfig[] boardRows;
        AnabasisBuffConfig[] boardBuffs;
        AnabasisGlobalConfig[] boardGlobals;
        AnabasisAwardConfig[] boardAwards;

        void LoadExpedition(string dir)
        {
            boardRows = Rows<AnabasisConfig>(dir, "AnabasisConfig");
            boardBuffs = Rows<AnabasisBuffConfig>(dir, "AnabasisBuffConfig");
            boardGlobals = Rows<AnabasisGlobalConfig>(dir, "AnabasisGlobalConfig");
            boardAwards = Rows<AnabasisAwardConfig>(dir, "AnabasisAwardConfig");
        }

        /// <summary>The board of a difficulty: the first board id its rows give.</summary>
        public uint Board(byte difficulty) => boardRows.FirstOrDefault(r => r.wType == difficulty)?.dwId ?? 0;
        public AnabasisConfig BoardStep(ExpeditionRun run, byte step) => boardRows.LastOrDefault(r => r.dwId == run.ResId && r.wType == run.Difficulty && r.wStepId == step);
        public AnabasisBuffConfig BoardBuff(uint id) => boardBuffs.FirstOrDefault(b => b.dwId == id);
        public AnabasisAwardConfig BoardAward(uint id) => boardAwards.FirstOrDefault(a => a.dwId == id);
        public AnabasisGlobalConfig BoardGlobal(byte difficulty) => boardGlobals.FirstOrDefault(g => g.wType == difficulty);

        public ExpeditionRun NewRun(byte difficulty) =>
            new ExpeditionRun { Difficulty = difficulty, ResId = Board(difficulty), Resets = (byte)(BoardGlobal(difficulty)?.wTimes ?? 0) };
    }

    public sealed partial class Role
    {
        public ExpeditionRun Expedition;
    }

    public static class Expedition
    {
        // AnabasisForm.GoStep: the board's last step, and a die's most.
        const byte LastStep = 29, DieMost = 6;
        // The results that OnGetAward and OnClearBuff read as money short.
        const int GoldShort = -109, DiamondShort = -149, Refused = -1;

        static byte Bit(EXPEDITION_SLOT_STATUS s) => (byte)s;

        static ExpeditionRun Run(World world, Role role)
        {
            if (role.Expedition == null)
                role.Expedition = world.NewRun((byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_NORMAL);
            return role.Expedition;
        }

        [Handles(CSCMDID.CS_GET_EXPEDITION_INFO_REQ)]
        static void Info(Connection c, CSPKG req)
        {
            ExpeditionRun run = Run(c.Server.World, c.Role);
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_EXPEDITION_INFO_RES);
            ExpeditionInfo info = res.stBody.stCSGetExpeditionInfoRes.stExpeditionInfo;
            info.dwResID = run.ResId;
            info.bResetPoint = run.Resets;
            info.bDiffLevel = run.Difficulty;
            info.bCurrentStep = run.Step;
            foreach (var (id, hp) in run.Towers.Take(info.astHistoryTowers.Length))
            {
                info.astHistoryTowers[info.bTowerCnt].ullUniqueID = id;
                info.astHistoryTowers[info.bTowerCnt++].iHpPct = hp;
            }
            foreach (var (step, status) in run.Steps.Take(info.astStepInfo.Length))
            {
                info.astStepInfo[info.bStepCnt].bStep = step;
                info.astStepInfo[info.bStepCnt++].bStepStatus = status;
            }
            c.Reply(req, res);
        }

        // bOpType (EXPEDITION_OP) selects both the request's and the reply's union member.
        [Handles(CSCMDID.CS_EXPEDITION_OP_REQ)]
        static void Operation(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            ExpeditionRun run = Run(world, role);
            CSExpeditionOperationReq r = req.stBody.stCSExpeditionOperationReq;
            EXPEDITION_OPREQ_UNION op = r.stOpData;
            CSPKG res = Connection.Packet(CSCMDID.CS_EXPEDITION_OP_RES);
            CSExpeditionOperationRes or = res.stBody.stCSExpeditionOperationRes;
            or.bOpType = r.bOpType;
            or.stOpResData.construct(r.bOpType);
            int result = 0;
            bool paid = false;
            switch ((EXPEDITION_OP)r.bOpType)
            {
                // A die's throw forward from where the role stands.
                case EXPEDITION_OP.EXPEDITION_OP_RANDOM_FORWARD:
                    if (op.bDstStep <= run.Step || op.bDstStep > Math.Min(run.Step + DieMost, LastStep))
                        result = Refused;
                    else
                        run.Step = op.bDstStep;
                    break;
                // A box reached (or passed with its boss beaten): the special ones cost their price; the drops are those of the level
                // the row names in dwFightLv.
                case EXPEDITION_OP.EXPEDITION_OP_PICKUP_TREASURE:
                    AnabasisConfig box = world.BoardStep(run, op.bStep);
                    byte status = run.Steps.GetValueOrDefault(op.bStep);
                    if (box == null || box.dwAwardType == 0 || op.bStep > run.Step || (status & Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_PICKED)) != 0
                        || box.dwLevelId != 0 && (status & Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_PASS)) == 0)
                        result = Refused;
                    else if ((result = Pay(world, role, box.dwAwardType == (uint)EXPEDITION_TREASURE_BOX_DEF.EXPEDITION_TREASURE_BOX_SUPPER ? world.BoardAward(box.dwAwardId) : null)) == 0)
                    {
                        paid = box.dwAwardType == (uint)EXPEDITION_TREASURE_BOX_DEF.EXPEDITION_TREASURE_BOX_SUPPER;
                        run.Steps[op.bStep] = (byte)(status | Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_PICKED));
                        Award(c, world.Level(box.dwFightLv), or.stOpResData.stDropInfo);
                    }
                    break;
                // A debuff taken cleared for the buff's price.
                case EXPEDITION_OP.EXPEDITION_OP_CLEAN_DEBUFF:
                    AnabasisConfig row = world.BoardStep(run, op.bCleanStep);
                    byte seen = run.Steps.GetValueOrDefault(op.bCleanStep);
                    AnabasisBuffConfig buff = row == null ? null : world.BoardBuff(row.dwBuffId);
                    if (buff == null || (seen & Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_TRIGGER)) == 0 || (seen & Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_CLEAN)) != 0)
                        result = Refused;
                    else if ((result = Pay(world, role, buff.wCostType, buff.dwCost)) == 0)
                    {
                        paid = true;
                        run.Steps[op.bCleanStep] = (byte)(seen | Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_CLEAN));
                    }
                    break;
                // From the elite board down to the normal one, where the role stands.
                case EXPEDITION_OP.EXPEDITION_OP_DEC_DIFFLVL:
                    if (run.Difficulty != (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_ELITE)
                        result = Refused;
                    else
                    {
                        run.Difficulty = (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_NORMAL;
                        or.stOpResData.dwDecResID = run.ResId = world.Board(run.Difficulty);
                    }
                    break;
                // A new walk from step 0 on the chosen difficulty's board (its unlock level from AnabasisGlobalConfig), using a reset.
                case EXPEDITION_OP.EXPEDITION_OP_RESET:
                    AnabasisGlobalConfig global = world.BoardGlobal(op.bDiffLvl);
                    if (run.Resets == 0 || global == null || role.Level < global.wLevel || world.Board(op.bDiffLvl) == 0)
                        result = Refused;
                    else
                    {
                        byte left = (byte)(run.Resets - 1);
                        run = role.Expedition = world.NewRun(op.bDiffLvl);
                        run.Resets = left;
                        or.stOpResData.dwResetResID = run.ResId;
                    }
                    break;
                // The buff of the step the role stands on.
                case EXPEDITION_OP.EXPEDITION_OP_TRIGGER:
                    AnabasisConfig here = world.BoardStep(run, op.bTriggerStep);
                    if (here == null || here.dwBuffId == 0 || op.bTriggerStep != run.Step)
                        result = Refused;
                    else
                        run.Steps[op.bTriggerStep] = (byte)(run.Steps.GetValueOrDefault(op.bTriggerStep) | Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_TRIGGER));
                    break;
                default:
                    result = Refused;
                    break;
            }
            or.iRet = result;
            c.Reply(req, res);
            if (paid)
                c.Push(Login.Attributes(role));
        }

        // AnabasisMgr.GetBoxCostIcon / the clear dialog: cost type 1 gold, 2 diamonds.
        static int Pay(World world, Role role, AnabasisAwardConfig price) => price == null ? 0 : Pay(world, role, price.wCostType, price.dwCost);

        static int Pay(World world, Role role, ushort type, uint cost) =>
            type == 1 && !world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_GOLDCOIN, (int)cost) ? GoldShort :
            type == 2 && !world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, (int)cost) ? DiamondShort : 0;

        static void Award(Connection c, ResLevelConfig level, CSDTDungeonDropInfo drops)
        {
            if (level == null)
                return;
            var stacks = new List<BagItem>();
            foreach (var d in level.astDifficultyCfg[0].astDrop.Where(d => d.dwItemType != (uint)ITEM_TYPE.ITEM_TYPE_NONE).Take(drops.astDropItems.Length))
            {
                drops.astDropItems[drops.bCnt++] = new CSDropItem { bItemType = (byte)d.dwItemType, dwItemID = d.dwID, iItemCnt = 1, bStar = (byte)d.dwStarLevel };
                stacks.Add(Bag.Add(c.Server.World, c.Role, d.dwID, 1));
            }
            if (stacks.Count > 0)
                c.Push(Bag.Changed(stacks));
        }

        /// <summary>
        /// BaseFightForm's end of an expedition boss (CS_FINISH_CHALLENGE_REQ of a level the role's current step names): a won fight
        /// passes the step; the towers' hp (IsExpedition) is kept for the next fights. False when the request is no such fight.
        /// </summary>
        public static bool Finish(Connection c, CSPKG req)
        {
            CSFinishChallengeReq r = req.stBody.stCSFinishChallengeReq;
            ExpeditionRun run = c.Role.Expedition;
            AnabasisConfig step = run == null ? null : c.Server.World.BoardStep(run, run.Step);
            if (step == null || step.dwLevelId == 0 || step.dwLevelId != r.dwLevelResID || r.dwDungeonId != 0)
                return false;
            CSPKG res = Connection.Packet(CSCMDID.CS_FINISH_CHALLENGE_RES);
            if (c.Role.Challenge != r.dwLevelResID)
                res.stBody.stCSFinishChallengeRes.bReserve = 1;
            else
            {
                c.Role.Challenge = 0;
                for (int i = 0; i < r.bTowerCnt && i < r.astTowerInfo.Length; i++)
                    run.Towers[r.astTowerInfo[i].ullUniqID] = r.astTowerInfo[i].bIsDead != 0 ? 0 : r.astTowerInfo[i].iHpPct;
                if (r.bStar > 0)
                    run.Steps[run.Step] = (byte)(run.Steps.GetValueOrDefault(run.Step) | Bit(EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_PASS));
            }
            c.Reply(req, res);
            return true;
        }
    }
}
