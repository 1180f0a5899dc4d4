/*
 * Chooses the stats background sprite name, and the sizes and positions of the stats and
 * description areas in the item info window, from the number of display stats. Each method maps a
 * count of 1 to 7 in steps of about 28 pixels. The stats area shrinks by exactly the amount the
 * description grows, so the two heights always sum to 446 for those counts. Any other count,
 * including 0 or a null item class, falls back to the seven-stat values.
 */
using UnityEngine;

namespace GarnoRio
{
    internal class RX_SizeableItemInfoWindow
    {
        public static string ShowStats(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            string result = "YE_Background_DisplayStats7";
            if (itemClass != null)
            {
                int statsCount = NewStatsCount(itemDisplayEntry);
                if (statsCount == 1)
                {
                    result = "YE_Background_DisplayStats1";
                }
                if (statsCount == 2)
                {
                    result = "YE_Background_DisplayStats2";
                }
                if (statsCount == 3)
                {
                    result = "YE_Background_DisplayStats3";
                }
                if (statsCount == 4)
                {
                    result = "YE_Background_DisplayStats4";
                }
                if (statsCount == 5)
                {
                    result = "YE_Background_DisplayStats5";
                }
                if (statsCount == 6)
                {
                    result = "YE_Background_DisplayStats6";
                }
                if (statsCount == 7)
                {
                    result = "YE_Background_DisplayStats7";
                }
            }
            return result;
        }
        /// <summary>
        /// A null entry gives 0; otherwise the result is the DisplayStats count, which can exceed
        /// 7. The starting value of 7 is always overwritten.
        /// </summary>
        public static int NewStatsCount(ItemDisplayEntry itemDisplayEntry)
        {
            int result = 7;
            if (itemDisplayEntry == null)
            {
                result = 0;
            }
            if (itemDisplayEntry != null)
            {
                result = itemDisplayEntry.DisplayStats.Count;
            }
            return result;
        }
        /// <summary>
        /// Each missing stat frees 28 pixels. For example, 3 stats give 196 - 112 = 84, and 1 stat
        /// gives 28.
        /// </summary>
        public static int ShowStatsHeight(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            int height = 196;
            if (itemClass != null)
            {
                int statsCount = NewStatsCount(itemDisplayEntry);
                if (statsCount == 1)
                {
                    height -= 168;
                }
                if (statsCount == 2)
                {
                    height -= 140;
                }
                if (statsCount == 3)
                {
                    height -= 112;
                }
                if (statsCount == 4)
                {
                    height -= 84;
                }
                if (statsCount == 5)
                {
                    height -= 56;
                }
                if (statsCount == 6)
                {
                    height -= 28;
                }
                if (statsCount == 7)
                {
                    height = 196;
                }
            }
            return height;
        }
        /// <summary>
        /// The description moves up as stats are removed: 2 stats give "0,-65", 6 give "0,-176",
        /// and 7 or an unmatched count give "0,-204".
        /// </summary>
        public static string ShowDescriptionPos(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            string result = "0,-204";
            if (itemClass != null)
            {
                int statsCount = NewStatsCount(itemDisplayEntry);
                if (statsCount == 1)
                {
                    result = "0,-37";
                }
                if (statsCount == 2)
                {
                    result = "0,-65";
                }
                if (statsCount == 3)
                {
                    result = "0,-93";
                }
                if (statsCount == 4)
                {
                    result = "0,-121";
                }
                if (statsCount == 5)
                {
                    result = "0,-148";
                }
                if (statsCount == 6)
                {
                    result = "0,-176";
                }
                if (statsCount == 7)
                {
                    result = "0,-204";
                }
            }
            return result;
        }
        /// <summary>
        /// This mirrors ShowStatsHeight. For example, 3 stats give 250 + 112 = 362, which takes the
        /// 112 pixels removed from the stats area.
        /// </summary>
        public static int ShowDescriptionHeight(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            int height = 250;
            if (itemClass != null)
            {
                int statsCount = NewStatsCount(itemDisplayEntry);
                if (statsCount == 1)
                {
                    height += 168;
                }
                if (statsCount == 2)
                {
                    height += 140;
                }
                if (statsCount == 3)
                {
                    height += 112;
                }
                if (statsCount == 4)
                {
                    height += 84;
                }
                if (statsCount == 5)
                {
                    height += 56;
                }
                if (statsCount == 6)
                {
                    height += 28;
                }
                if (statsCount == 7)
                {
                    height = 250;
                }
            }
            return height;
        }
    }
}
