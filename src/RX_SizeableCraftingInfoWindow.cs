using UnityEngine;

namespace GarnoRio
{
    internal class RX_SizeableCraftingInfoWindow
    {
        public static int GetUnlockedBy(ItemClass itemClass)
        {
            int result = 0;
            RecipeUnlockData[] array = ((!itemClass.IsBlock()) ? itemClass.UnlockedBy : itemClass.GetBlock().UnlockedBy);
            if (array != null)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < array.Length && array[i].GetName().Length > 0)
                    {
                        result = i;
                    }
                }
            }
            return result;
        }
        public static string ShowToolPos(Recipe recipe)
        {
            string result = "0,0";
            if (recipe != null)
            {
                ItemClass forId = ItemClass.GetForId(recipe.itemValueType);
                if (forId != null && recipe.craftingToolType > 0)
                {
                    ItemClass itemClass = ItemClass.list[recipe.craftingToolType];
                    if (itemClass != null)
                    {
                        result = "0,-36";
                    }
                }
            }
            return result;
        }
        public static string ShowUnlockedPos(XUi xUi, Recipe recipe)
        {
            string result = "0,0";
            if (recipe != null && !XUiM_Recipes.GetRecipeIsUnlocked(xUi, recipe))
            {
                ItemClass forId = ItemClass.GetForId(recipe.itemValueType);
                if (forId != null)
                {
                    result = "0,-36";
                    if (GetUnlockedBy(forId) == 1)
                    {
                        result = "0,-61";
                    }
                    if (GetUnlockedBy(forId) == 2)
                    {
                        result = "0,-88";
                    }
                    if (GetUnlockedBy(forId) == 3)
                    {
                        result = "0,-115";
                    }
                    if (GetUnlockedBy(forId) == 4)
                    {
                        result = "0,-142";
                    }
                }
            }
            return result;
        }
        public static int ShowDescriptionHeight(XUi xUi, Recipe recipe)
        {
            int num = 281;
            if (recipe != null)
            {
                if (!XUiM_Recipes.GetRecipeIsUnlocked(xUi, recipe))
                {
                    ItemClass forId = ItemClass.GetForId(recipe.itemValueType);
                    if (forId != null)
                    {
                        num -= 34;
                        if (GetUnlockedBy(forId) == 1)
                        {
                            num -= 27;
                        }
                        if (GetUnlockedBy(forId) == 2)
                        {
                            num -= 54;
                        }
                        if (GetUnlockedBy(forId) == 3)
                        {
                            num -= 81;
                        }
                        if (GetUnlockedBy(forId) == 4)
                        {
                            num -= 108;
                        }
                    }
                }
                ItemClass forId2 = ItemClass.GetForId(recipe.itemValueType);
                if (forId2 != null && recipe.craftingToolType > 0 && ItemClass.list[recipe.craftingToolType] != null)
                {
                    num -= 34;
                }
            }
            return num;
        }
    }
}
