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
                string result2 = "YE_Background_DisplayStats1";
                string result3 = "YE_Background_DisplayStats2";
                string result4 = "YE_Background_DisplayStats3";
                string result5 = "YE_Background_DisplayStats4";
                string result6 = "YE_Background_DisplayStats5";
                string result7 = "YE_Background_DisplayStats6";
                string result8 = "YE_Background_DisplayStats7";
                int num = RX_SizeableItemInfoWindow.NewStatsCount(itemDisplayEntry);
                if (num == 1)
                {
                    result = result2;
                }
                if (num == 2)
                {
                    result = result3;
                }
                if (num == 3)
                {
                    result = result4;
                }
                if (num == 4)
                {
                    result = result5;
                }
                if (num == 5)
                {
                    result = result6;
                }
                if (num == 6)
                {
                    result = result7;
                }
                if (num == 7)
                {
                    result = result8;
                }
            }
            return result;
        }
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
        public static int ShowStatsHeight(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            int num = 196;
            if (itemClass != null)
            {
                int num2 = NewStatsCount(itemDisplayEntry);
                if (num2 == 1)
                {
                    num -= 168;
                }
                if (num2 == 2)
                {
                    num -= 140;
                }
                if (num2 == 3)
                {
                    num -= 112;
                }
                if (num2 == 4)
                {
                    num -= 84;
                }
                if (num2 == 5)
                {
                    num -= 56;
                }
                if (num2 == 6)
                {
                    num -= 28;
                }
                if (num2 == 7)
                {
                    num = 196;
                }
            }
            return num;
        }
        public static string ShowDescriptionPos(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            string result = "0,-204";
            if (itemClass != null)
            {
                int num = NewStatsCount(itemDisplayEntry);
                if (num == 1)
                {
                    result = "0,-37";
                }
                if (num == 2)
                {
                    result = "0,-65";
                }
                if (num == 3)
                {
                    result = "0,-93";
                }
                if (num == 4)
                {
                    result = "0,-121";
                }
                if (num == 5)
                {
                    result = "0,-148";
                }
                if (num == 6)
                {
                    result = "0,-176";
                }
                if (num == 7)
                {
                    result = "0,-204";
                }
            }
            return result;
        }
        public static int ShowDescriptionHeight(ItemClass itemClass, ItemDisplayEntry itemDisplayEntry)
        {
            int num = 250;
            if (itemClass != null)
            {
                int num2 = NewStatsCount(itemDisplayEntry);
                if (num2 == 1)
                {
                    num += 168;
                }
                if (num2 == 2)
                {
                    num += 140;
                }
                if (num2 == 3)
                {
                    num += 112;
                }
                if (num2 == 4)
                {
                    num += 84;
                }
                if (num2 == 5)
                {
                    num += 56;
                }
                if (num2 == 6)
                {
                    num += 28;
                }
                if (num2 == 7)
                {
                    num = 250;
                }
            }
            return num;
        }
    }
}
