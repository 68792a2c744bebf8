/*
 * Wraps a task's config row with its current progress and status for UI items. For border-lace
 * target tasks not yet awarded, reading Status recomputes it from today's begin and end times
 * against server time and stores the result. The progress properties convert raw counts into
 * displayed values through iProgressDisplayParam.
 */
using System;

/**
 * 任务数据;
 * */
public class TaskData : UIItemData
{
    public RESINFO.ResTask Res;
    public int CurProgress;
    private PkgCS.TASK_STATUS _Status;
    public PkgCS.TASK_STATUS Status
    {
        get
        {
            // With a window of 12:00 to 14:00, a read at 13:00 gives FINISH, one at 15:00 gives
            // HASAWARD, and an earlier read gives ACCEPT. HASAWARD then sticks because this check
            // skips it.
            if (Res.wTargetType == (int)PkgCS.TASK_TARGET_TYPE.TASK_TARGET_TYPE_BORDERLACE && _Status != PkgCS.TASK_STATUS.TASK_STATUS_HASAWARD)
            {
                DateTime startOfTask = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(Res.szBeginTime));
                DateTime endOfTask = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(Res.szEndTime));
                DateTime now = HeartBeat.Instance.CurrentServerDateTime;
                if (now > startOfTask && now < endOfTask)
                    _Status = PkgCS.TASK_STATUS.TASK_STATUS_FINISH;
                else if (now >= endOfTask)
                    _Status = PkgCS.TASK_STATUS.TASK_STATUS_HASAWARD;
                else
                    _Status = PkgCS.TASK_STATUS.TASK_STATUS_ACCEPT;
            }

            return _Status;
        }
        set { _Status = value; }
    }

    public bool ShowProgress
    {
        get{
            // Progress is shown only when the display flag is set and the target Param[0] is
            // nonzero.
            return Res.bDisplayProgress != 0 && Res.Param[0] != 0;
        }
    }

    public int TotalProgress
    {
        get{
            return Res.Param[0];
        }
    }

    public int DisplayTotalProgress
    {
        get{
            if (Res.iProgressDisplayParam != 0){
                return Res.iProgressDisplayParam;
            }else{
                return Res.Param[0];
            }
        }
    }

    public int DisplayCurProgress
    {
        get{
            if (Res.iProgressDisplayParam != 0)
            {
                // Shifts progress so it ends at the display total. With Param[0] 10 and display
                // total 5, a progress of 7 shows 2 and a progress of 10 shows 5.
                return CurProgress + Res.iProgressDisplayParam - Res.Param[0];
            }
            else
            {
                return CurProgress;
            }
        }
    }
}
