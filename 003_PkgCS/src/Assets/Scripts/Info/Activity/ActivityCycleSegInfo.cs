/*
 * Describes points within an activity's repeating time cycle and gives them an ordering.
 */
using System;

namespace Assets.Scripts.Info.Activity
{
    public struct ActivityCycleSegInfo : IComparable<ActivityCycleSegInfo>
    {
        public Int32 Month;
        public Int32 Day;
        public Int32 DayOfWeek;
        public Int32 SecondOfDay;

        /// <summary>
        /// Compares field by field: month, then day, then weekday, then second of day. For example,
        /// month 3 day 5 against month 3 day 7 returns -2.
        /// </summary>
        public Int32 CompareTo(ActivityCycleSegInfo t)
        {
            return Month != t.Month ? Month - t.Month :
                   Day != t.Day ? Day - t.Day :
                   DayOfWeek != t.DayOfWeek ? DayOfWeek - t.DayOfWeek :
                   SecondOfDay - t.SecondOfDay;
        }
    }

    public class ActivityCycleInfo : IComparable<ActivityCycleInfo>
    {
        public Int32 Index;
        public ActivityCycleSegInfo Start;
        public ActivityCycleSegInfo Finish;

        /// <summary>
        /// Cycles are ordered by their finish point alone; Start and Index are ignored.
        /// </summary>
        public Int32 CompareTo(ActivityCycleInfo t)
        {
            return Finish.CompareTo(t.Finish);
        }
    }
}
