/*
 * Keeps the current level's item list and a separate random item id. UpdateItemInfo replaces the
 * whole list from a server pack. UpdateSingleItemInfo and UseItem change single counts inside that
 * list, so the next full update drops any earlier per-item changes.
 */
using System.Collections.Generic;

using PkgCS;

namespace Assets.Scripts.Info
{
    public class LevelItemInfo
    {
        private List<PkgCS.Item> mItems = new List<PkgCS.Item>();
        private uint mRandomItemId = 0;

        /// <summary>
        /// Returns a new array on every call, so callers can't add or remove list entries through
        /// it.
        /// </summary>
        public Item[] Items { get { return mItems.ToArray(); } }
        public uint RandomItemId { get { return mRandomItemId; } }

        public LevelItemInfo()
        {
        }

        public void UpdateItemInfo(ref PkgCS.ItemPack itemPack)
        {
            mItems.Clear();

            int itemCount = itemPack.wCount;
            PkgCS.Item[] items = itemPack.astItemlist;

            // Copies only the first wCount entries of astItemlist; a wCount larger than that
            // array's length would throw here.
            for (int i = 0; i < itemCount; ++i)
            {
                mItems.Add(items[i]);
            }
            mRandomItemId = itemPack.dwRandomitemId;
        }

        public void UpdateSingleItemInfo(uint dwId, uint dwCount)
        {
            for (int i = 0; i < mItems.Count; ++i)
            {
                PkgCS.Item item = mItems[i];
                if (item.dwId == dwId)
                {
                    item.dwNum = dwCount;
                    return;
                }
            }
            // No entry had this id, so a new one is added; AddNewItem ignores id 0, so nothing is
            // added for it.
            AddNewItem(dwId, dwCount);
        }

        public void UseItem(ref uint[] itemsId, int idCount)
        {
            // Only the first idCount ids are used; each occurrence spends one unit, and counts never
            // go below zero.
            for (int i = 0; i < idCount; ++i)
            {
                uint itemId = itemsId[i];
                PkgCS.Item item = mItems.Find(x => x.dwId == itemId);
                if (item != null && item.dwNum != 0)
                {
                    item.dwNum--;
                }
            }
        }

        public void UpdateRandomItemInfo(uint dwId)
        {
            mRandomItemId = dwId;
        }

        public void ResetRandomItem()
        {
            mRandomItemId = 0;
        }

        private void AddNewItem(uint dwId, uint dwCount)
        {
            if (dwId != 0)
            {
                PkgCS.Item item = new Item();
                item.dwId = dwId;
                item.dwNum = dwCount;
                mItems.Add(item);
            }
        }
    }
}
