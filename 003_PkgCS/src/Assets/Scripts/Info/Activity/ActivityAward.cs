/*
 * Plain data holders for activity rewards: a single award item with type, id, count, star level
 * and level, and a group of awards tied to one progress value.
 */
using PkgCS;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{

    public class ActivityAward : UIItemData
    {
        public ITEM_TYPE Type;
        public UInt32 Id;
        public UInt32 Count;
        public UInt32 StarLevel;
        public UInt32 Level;
    }

    public class ActivityAwardGroup
    {
        public Int32 ProgressParam;
        public List<ActivityAward> Awards;
    }
}
