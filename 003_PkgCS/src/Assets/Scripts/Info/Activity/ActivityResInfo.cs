/*
 * Holds one activity's configuration record: display, sort and tag data, texts, per-type
 * parameters, time points, cycles, progress steps and target server ranges. ActivityInfo.Refresh
 * uses PreNoticeTime and MatchServerID to decide whether the activity appears at all, and
 * QueryActivities sorts on Tag and SortID.
 */
using PkgCS;
using RESINFO;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Info.Activity
{
    public class ActivityResInfo
    {
        public UInt32 ID;
        public Boolean Display;
        public UInt32 SortID;
        public UInt32 AffectCount;
        public ActivityType Type;                                           //类型
        public String Title;                                                //标题文本
        public String Desc;                                                 //描述文本
        public String MailContent;
        public ACTIVITYTAG Tag;                                             //活动标签
        public String IconUrl;                                              //图片地址
        public String IconBg;
        public String ProgressTitle;                                        //进度头
        public String CurProgressText;                                      //进度尾
        public String DestProgressText;                                     //进度尾
        public String FuncText;
        public String FuncJumpParam;
        public Boolean UseMail;                                             //是否使用邮件
        /// <summary>
        /// Five generic slots whose meaning depends on Type; for example, LevelOutputActivity reads
        /// all five and EndlessOutputActivity reads slot 0.
        /// </summary>
        public Int32[] TargetParam = new Int32[5];                          //各类型参数
        public DateTime PreNoticeTime;
        public DateTime StartTime;
        public DateTime FinishTime;
        public readonly List<ActivityCycleInfo> CycleTimeList = new List<ActivityCycleInfo>();
        public readonly List<ResActivityProgressInfo> ProgressInfos = new List<ResActivityProgressInfo>();
        public readonly List<KeyValuePair<int, int>> SvrIDList = new List<KeyValuePair<int, int>>();//目标服务器ID列表，key-value对表征下限和上限，key可以为0表示最小，value可以为Int32.MaxValue表示最大

        /// <summary>
        /// An empty range list matches every server. Otherwise the id must fall inside at least one
        /// inclusive range; for example, ranges (1,10) and (20,30) accept 10 and 25 but reject 15.
        /// </summary>
        public Boolean MatchServerID(Int32 svrId)
        {
            if (SvrIDList.Count == 0)
            {
                return true;
            }
            for (Int32 i = 0; i < SvrIDList.Count; i++)
            {
                if (SvrIDList[i].Key <= svrId && SvrIDList[i].Value >= svrId)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
