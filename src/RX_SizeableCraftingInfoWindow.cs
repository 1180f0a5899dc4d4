/*
 * Computes layout values for the crafting info window from a recipe: "x,y" offset strings for the
 * tool and unlock rows, and the description height in pixels. For a locked recipe, each unlock
 * index above zero moves the unlock row down and shortens the description by about 27 pixels per
 * step. A required tool shortens it by another 34.
 */
using UnityEngine;

namespace GarnoRio
{
    internal class RX_SizeableCraftingInfoWindow
    {
        /// <summary>
        /// Returns the highest index among the first five unlock entries that have a non-empty
        /// name; it is not a count. For example, named entries at indices 0 and 2 give 2. A result
        /// of 0 means either no entries or only index 0. Blocks take UnlockedBy from their Block.
        /// </summary>
        public static int GetUnlockedBy(ItemClass itemClass)
        {
            int result = 0;
            RecipeUnlockData[] unlockedBy = !itemClass.IsBlock() ? itemClass.UnlockedBy : itemClass.GetBlock().UnlockedBy;
            if (unlockedBy != null)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (i < unlockedBy.Length && unlockedBy[i].GetName().Length > 0)
                    {
                        result = i;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The tool row moves to "0,-36" only when the recipe names a crafting tool whose class
        /// exists in ItemClass.list.
        /// </summary>
        public static string ShowToolPos(Recipe recipe)
        {
            string result = "0,0";
            if (recipe != null)
            {
                ItemClass itemClass = ItemClass.GetForId(recipe.itemValueType);
                if (itemClass != null && recipe.craftingToolType > 0)
                {
                    ItemClass toolClass = ItemClass.list[recipe.craftingToolType];
                    if (toolClass != null)
                    {
                        result = "0,-36";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Applies only to locked recipes. Index 0 gives "0,-36", and each further index adds about
        /// 27: index 1 gives -61 and index 4 gives -142.
        /// </summary>
        public static string ShowUnlockedPos(XUi xUi, Recipe recipe)
        {
            string result = "0,0";
            if (recipe != null && !XUiM_Recipes.GetRecipeIsUnlocked(xUi, recipe))
            {
                ItemClass itemClass = ItemClass.GetForId(recipe.itemValueType);
                if (itemClass != null)
                {
                    result = "0,-36";
                    if (GetUnlockedBy(itemClass) == 1)
                    {
                        result = "0,-61";
                    }
                    if (GetUnlockedBy(itemClass) == 2)
                    {
                        result = "0,-88";
                    }
                    if (GetUnlockedBy(itemClass) == 3)
                    {
                        result = "0,-115";
                    }
                    if (GetUnlockedBy(itemClass) == 4)
                    {
                        result = "0,-142";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Starts at 281. A locked recipe subtracts 34 plus 27 per unlock index, and a tool
        /// subtracts 34 more. For example, a locked recipe at index 2 with a tool gives 281 - 34 -
        /// 54 - 34 = 159.
        /// </summary>
        public static int ShowDescriptionHeight(XUi xUi, Recipe recipe)
        {
            int height = 281;
            if (recipe != null)
            {
                if (!XUiM_Recipes.GetRecipeIsUnlocked(xUi, recipe))
                {
                    ItemClass itemClass = ItemClass.GetForId(recipe.itemValueType);
                    if (itemClass != null)
                    {
                        height -= 34;
                        if (GetUnlockedBy(itemClass) == 1)
                        {
                            height -= 27;
                        }
                        if (GetUnlockedBy(itemClass) == 2)
                        {
                            height -= 54;
                        }
                        if (GetUnlockedBy(itemClass) == 3)
                        {
                            height -= 81;
                        }
                        if (GetUnlockedBy(itemClass) == 4)
                        {
                            height -= 108;
                        }
                    }
                }
                ItemClass recipeItemClass = ItemClass.GetForId(recipe.itemValueType);
                if (recipeItemClass != null && recipe.craftingToolType > 0 && ItemClass.list[recipe.craftingToolType] != null)
                {
                    height -= 34;
                }
            }
            return height;
        }
    }
}
