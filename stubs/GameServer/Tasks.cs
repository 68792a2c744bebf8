// The game-server stand-in: tasks (ResTask) and activities (ActivityInfo, ActivityProgress): progress from what the role has done, awards from the rows, the level that experience gives (LevelData).
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Info.Activity;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>How often the role did what a task target counts (draws, ...), by TASKTARGET_TYPE.</summary>
        public readonly Dictionary<TASKTARGET_TYPE, int> Done = new Dictionary<TASKTARGET_TYPE, int>();
        /// <summary>Diamonds spent in all, the progress of a diamond-spending activity, and as much of it as the client was told.</summary>
        public int DiamondsSpent, DiamondsSpentShown;
        /// <summary>The activity awards taken, by activity id: bit n-1 for award index n.</summary>
        public readonly Dictionary<uint, int> ActivityAwarded = new Dictionary<uint, int>();
    }

    public sealed partial class World
    {
        ResTask[] tasks;
        ResActivityInfo[] activities;
        ResActivityProgressInfo[] activitySteps;

        void LoadTasks(string dir)
        {
            tasks = Rows<ResTask>(dir, "ResTask");
            activities = Rows<ResActivityInfo>(dir, "ActivityInfo");
            activitySteps = Rows<ResActivityProgressInfo>(dir, "ActivityProgress");
        }

        public ResTask Task(uint id) => tasks.FirstOrDefault(t => t.dwTaskID == id);

        /// <summary>A new role takes the first task of each chain: one that no row names as its next.</summary>
        void StartTasks(Role role)
        {
            foreach (ResTask task in tasks.Where(t => !tasks.Any(o => o.dwNextTaskID == t.dwTaskID)))
                role.Tasks.Add(NewTask(role, task));
        }

        public DBTaskOneData NewTask(Role role, ResTask task)
        {
            var data = new DBTaskOneData { dwTaskID = task.dwTaskID, bTaskStatus = (byte)TASK_STATUS.TASK_STATUS_ACCEPT };
            Follow(role, data);
            return data;
        }

        int Progress(Role role, ResTask task) => (TASKTARGET_TYPE)task.wTargetType == TASKTARGET_TYPE.TASKTARGET_TYPE_PLAYERLEVEL
            ? role.Level : role.Done.GetValueOrDefault((TASKTARGET_TYPE)task.wTargetType);

        // An accepted task takes the role's progress and is finished once it reaches Param[0]; true when it changed.
        public bool Follow(Role role, DBTaskOneData data)
        {
            ResTask task = Task(data.dwTaskID);
            if (task == null || data.bTaskStatus != (byte)TASK_STATUS.TASK_STATUS_ACCEPT)
                return false;
            int progress = Progress(role, task);
            byte status = (byte)(progress >= task.Param[0] ? TASK_STATUS.TASK_STATUS_FINISH : TASK_STATUS.TASK_STATUS_ACCEPT);
            bool changed = progress != data.iPara1 || status != data.bTaskStatus;
            data.iPara1 = progress;
            data.bTaskStatus = status;
            return changed;
        }

        /// <summary>Counts times more of what the target counts and pushes the tasks that it moved on.</summary>
        public void Did(Connection c, TASKTARGET_TYPE target, int times = 1)
        {
            c.Role.Done[target] = c.Role.Done.GetValueOrDefault(target) + times;
            Tasks.PushChanged(c);
        }

        /// <summary>Gives one award: amounts and experience (which raises the level as LevelData gives it, with the new level's
        /// awards) go out with PushGains, items at once as a bag change.</summary>
        public void Give(Connection c, byte type, uint id, uint num)
        {
            Role role = c.Role;
            switch ((ITEM_TYPE)type)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN: role.Money += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_DIAMOND: role.Diamond += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_HEART: role.Heart += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_WOOD: role.Wood += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_IRON: role.Iron += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL: role.Crystal += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_GRAIN: role.Grain += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_VIPEXP: role.VipExp += (int)num; break;
                case ITEM_TYPE.ITEM_TYPE_EXP:
                    role.Exp += (int)num;
                    for (LevelData now; (now = Level(role.Level)) != null && now.dwExp > 0 && role.Exp >= now.dwExp && Level(role.Level + 1) != null;)
                    {
                        role.Exp -= (int)now.dwExp;
                        LevelData next = Level(++role.Level);
                        role.Money += (int)next.dwAwardMoney;
                        role.Diamond += (int)next.dwAwardDiamond;
                        role.Heart += (int)next.dwAwardHeart;
                    }
                    break;
                default: c.Push(GameServer.Bag.Changed(new[] { GameServer.Bag.Add(this, role, id, (int)num) })); break;
            }
        }

        LevelData Level(int level) => playerLevels.FirstOrDefault(l => l.iLv == level);
        public uint HeartLimit(Role role) => Level(role.Level)?.dwHearLimit ?? 0;

        /// <summary>Takes a price: 1 gold, 2 diamonds (which a diamond-spending activity counts); false when the role has too little.</summary>
        public bool Pay(Role role, int priceType, int price)
        {
            if (priceType == (int)ITEM_TYPE.ITEM_TYPE_GOLDCOIN && role.Money >= price)
                role.Money -= price;
            else if (priceType == (int)ITEM_TYPE.ITEM_TYPE_DIAMOND && role.Diamond >= price)
            {
                role.Diamond -= price;
                role.DiamondsSpent += price;
            }
            else
                return false;
            return true;
        }

        public ResActivityInfo Activity(uint id) => activities.FirstOrDefault(a => a.dwID == id);
        public IEnumerable<ResActivityInfo> Activities => activities;

        /// <summary>An activity's mark: its progress value, the awards reached (iAwardPara1) and taken (iAwardPara2), bit n-1 for index n.</summary>
        public activitymark Mark(Role role, ResActivityInfo activity)
        {
            int value = (ActivityType)activity.bType == ActivityType.DiamondSumSonsume ? role.DiamondsSpent : 0;
            int reached = activitySteps.Where(s => s.dwID == activity.dwID && s.iParam <= value && s.iAwardIndex > 0)
                .Aggregate(0, (bits, s) => bits | 1 << (s.iAwardIndex - 1));
            return new activitymark
            {
                dwId = activity.dwID,
                bActStatus = (byte)ACTIVITY_STATUS.ACTIVITY_STATUS_ACCEPT,
                iPara1 = value,
                iAwardPara1 = reached,
                iAwardPara2 = role.ActivityAwarded.GetValueOrDefault(activity.dwID),
            };
        }

        public ResActivityProgressInfo ActivityStep(uint id, int index) => activitySteps.FirstOrDefault(s => s.dwID == id && s.iAwardIndex == index);
    }

    public static class Tasks
    {
        [Handles(CSCMDID.CS_TASKINFO_REQ)]
        static void TaskInfo(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_TASKINFO_RES);
            DBTaskData data = res.stBody.stCSTaskInfoRes.stTaskData;
            foreach (DBTaskOneData task in c.Role.Tasks)
                data.astTaskList[data.wCount++] = task;
            c.Reply(req, res);
        }

        /// <summary>Follows the role's accepted tasks and pushes those whose progress or status changed.</summary>
        public static void PushChanged(Connection c)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_TASKINFO_NTF);
            CSTaskInfoNtf changed = ntf.stBody.stCSTaskInfoNtf;
            foreach (DBTaskOneData task in c.Role.Tasks.Where(t => c.Server.World.Follow(c.Role, t)))
            {
                changed.szOperaType[changed.bCount] = (sbyte)TASK_OPERA_TYPE.TASK_OPERA_CHANGE;
                changed.astTaskOneData[changed.bCount++] = task;
            }
            if (changed.bCount > 0)
                c.Push(ntf);
        }

        // A finished task gives its awards and makes way for the next of its chain (CS_NEWTASK_NTF); any other is refused.
        [Handles(CSCMDID.CS_TASKAWARD_REQ)]
        static void TaskAward(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            uint id = req.stBody.stCSTaskAwardReq.dwTaskId;
            DBTaskOneData data = c.Role.Tasks.FirstOrDefault(t => t.dwTaskID == id);
            ResTask task = world.Task(id);
            CSPKG res = Connection.Packet(CSCMDID.CS_TASKAWARD_RES);
            if (data == null || task == null)
                res.stBody.stCSTaskAwardRes.dwResultId = unchecked((uint)GLOBALERRORCODE.GERROR_RES);
            else if (data.bTaskStatus != (byte)TASK_STATUS.TASK_STATUS_FINISH)
                res.stBody.stCSTaskAwardRes.dwResultId = unchecked((uint)GLOBALERRORCODE.GERROR_ACT_NOT_ACHIEVE);
            if (res.stBody.stCSTaskAwardRes.dwResultId != 0)
            {
                c.Reply(req, res);
                return;
            }

            c.Role.Tasks.Remove(data);
            foreach (RESINFO.AwardItem award in task.astAwardItem.Where(a => a.dwNum > 0))
                world.Give(c, award.bType, award.dwId, award.dwNum);
            Shop.PushGains(c);
            ResTask next = world.Task(task.dwNextTaskID);
            if (next != null)
            {
                CSPKG ntf = Connection.Packet(CSCMDID.CS_NEWTASK_NTF);
                c.Role.Tasks.Add(ntf.stBody.stCSNewTaskNtf.stNewTask = world.NewTask(c.Role, next));
                c.Push(ntf);
            }
            PushChanged(c);
            c.Reply(req, res);
        }

        // Subscriptions come from paying, which the pay stand-in never does: the role has none to claim.
        [Handles(CSCMDID.CS_SUBSCRIBE_CLAIM_REQ)]
        static void SubscribeClaim(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_SUBSCRIBE_CLAIM_RES);
            res.stBody.stCSClaimSubscribeRes.iRet = (int)GLOBALERRORCODE.GERROR_ACT_NOT_EXIST;
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_ACTIVITYMARK_REQ)]
        static void ActivityMark(Connection c, CSPKG req)
        {
            CSActivityMarkReq r = req.stBody.stCSActivityMarkReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_ACTIVITYMARK_RES);
            CSActivityMarkNtf marks = res.stBody.stCSActivityMarkRes.stCSActivityMarkInfo;
            for (int i = 0; i < r.iCount; i++)
            {
                ResActivityInfo activity = c.Server.World.Activity(r.ActID[i]);
                if (activity != null)
                    marks.astActivitymark[marks.iCount++] = c.Server.World.Mark(c.Role, activity);
            }
            c.Reply(req, res);
        }

        // An award index that the role's progress reached and that it has not taken yet gives its awards.
        [Handles(CSCMDID.CS_ACTIVITYGETAWARD_REQ)]
        static void ActivityAward(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSActivityGetAwardReq r = req.stBody.stCSActivityGetAwardReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_ACTIVITYGETAWARD_RES);
            CSActivityGetAwardRes rr = res.stBody.stCSActivityGetAwardRes;
            rr.dwActID = r.dwActID;
            ResActivityInfo activity = world.Activity(r.dwActID);
            ResActivityProgressInfo step = world.ActivityStep(r.dwActID, r.iAwardIndex);
            int bit = step == null ? 0 : 1 << (r.iAwardIndex - 1);
            if (activity == null || step == null)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_ACT_AWARD_NOT_EXITST;
            else if ((world.Mark(c.Role, activity).iAwardPara1 & bit) == 0)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_ACT_NOT_ACHIEVE;
            else if ((c.Role.ActivityAwarded.GetValueOrDefault(r.dwActID) & bit) != 0)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_ACT_ALREADY_AWARD;
            else
            {
                rr.iActivityType = activity.bType;
                c.Role.ActivityAwarded[r.dwActID] = c.Role.ActivityAwarded.GetValueOrDefault(r.dwActID) | bit;
                foreach (RESINFO.AwardItem award in step.astAwards.Take((int)step.dwAwardCount))
                    world.Give(c, award.bType, award.dwId, award.dwNum);
            }
            if (rr.iResult == 0)
            {
                Shop.PushGains(c);
                PushMark(c, activity);
            }
            c.Reply(req, res);
        }

        /// <summary>The marks of the diamond-spending activities, when the role spent diamonds since they were last told.</summary>
        public static void PushSpent(Connection c)
        {
            if (c.Role.DiamondsSpent == c.Role.DiamondsSpentShown)
                return;
            c.Role.DiamondsSpentShown = c.Role.DiamondsSpent;
            foreach (ResActivityInfo activity in c.Server.World.Activities.Where(a => (ActivityType)a.bType == ActivityType.DiamondSumSonsume))
                PushMark(c, activity);
        }

        public static void PushMark(Connection c, ResActivityInfo activity)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_ACTIVITYMARK_NTF);
            CSActivityMarkNtf marks = ntf.stBody.stCSActivityMarkNtf;
            marks.astActivitymark[marks.iCount++] = c.Server.World.Mark(c.Role, activity);
            c.Push(ntf);
        }
    }
}
