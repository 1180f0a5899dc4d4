/*
 * A Harmony postfix on XUiC_ItemInfoWindow.GetBindingValue that overrides the item description and
 * four layout bindings. The description starts from the localized block or item description, plus
 * the description of any item this one unlocks. It then appends label lines for the ammo of a
 * ranged or launcher first action, the forge material, the first repair tool, and the crafting
 * areas of recipes that produce the item. The layout bindings all go through
 * RX_SizeableItemInfoWindow, so the sprite, heights and description position come from the same
 * stats count.
 */
using HarmonyLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static XUiC_IngredientEntry;


namespace GarnoRio.Source.RX_Path
{
    [HarmonyPatch(typeof(XUiC_ItemInfoWindow))]
    internal class AlladexXUI_ItemInfoWindow
    {

        [HarmonyPatch("GetBindingValue")]
        [HarmonyPostfix]
        static void Postfix(XUiC_ItemInfoWindow __instance, ref bool __result, ref String value, ref String bindingName, ref ItemClass ___itemClass, ref ItemStack ___itemStack, ref CachedStringFormatterInt ___durabilitytextFormatter, ref ItemDisplayEntry ___itemDisplayEntry)
        {
            if (bindingName != null)
            {
                String resultDescription = string.Empty;
                if (bindingName == "itemdescription")
                {
                    if(___itemClass != null)
                    {
                        if (___itemClass.IsBlock())
                        {
                            string descriptionKey = Block.list[___itemClass.Id].DescriptionKey;
                            if (Localization.Exists(descriptionKey))
                            {
                                resultDescription = Localization.Get(descriptionKey).Replace("\n", " ").Replace("  ", " ");
                            }
                        }
                        else
                        {
                            string descriptionKey = ___itemClass.DescriptionKey;
                            if (Localization.Exists(descriptionKey))
                            {
                                resultDescription = Localization.Get(descriptionKey).Replace("\n", " ").Replace("  ", " ");
                            }
                            // A non-empty Unlocks name is resolved to an item class. If no class
                            // matches, nothing is appended.
                            if (___itemClass.Unlocks != "")
                            {
                                ItemClass itemClassUnlock = ItemClass.GetItemClass(___itemClass.Unlocks);
                                if (itemClassUnlock != null)
                                {
                                    // The unlocked item's description is appended as stored,
                                    // without the newline flattening applied to the main text.
                                    resultDescription = resultDescription + "\n" + Localization.Get(itemClassUnlock.DescriptionKey);
                                }
                            }
                        }
                    }
                    if (___itemClass != null)
                    {
                        // The first action is tried as ItemActionRanged first. Only when that cast
                        // gives null is it tried as ItemActionLauncher. In both cases the ammo
                        // index comes from the displayed stack's selected ammo type.
                        ItemActionRanged itemActionRanged = ___itemClass.Actions[0] as ItemActionRanged;
                        if (itemActionRanged != null)
                        {
                            if (itemActionRanged.MagazineItemNames != null && itemActionRanged.MagazineItemNames.Length != 0)
                            {
                                ItemClass itemClassAmmo = ItemClass.GetItemClass(itemActionRanged.MagazineItemNames[___itemStack.itemValue.SelectedAmmoTypeIndex]);
                                resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEAmmoName"), Localization.Get(itemClassAmmo.GetLocalizedItemName()));
                            }
                        }
                        else
                        {
                            ItemActionLauncher itemActionLauncher = ___itemClass.Actions[0] as ItemActionLauncher;
                            if (itemActionLauncher != null)
                            {
                                if (itemActionLauncher.MagazineItemNames != null && itemActionLauncher.MagazineItemNames.Length != 0)
                                {
                                    ItemClass itemClassAmmo = ItemClass.GetItemClass(itemActionLauncher.MagazineItemNames[___itemStack.itemValue.SelectedAmmoTypeIndex]);
                                    resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEAmmoName"), Localization.Get(itemClassAmmo.GetLocalizedItemName()));
                                }
                            }
                        }
                    }
                    if (___itemStack != null && !___itemStack.IsEmpty() && ___itemStack.itemValue != null)
                    {
                        if (___itemStack.itemValue.ItemClass != null && ___itemStack.itemValue.ItemClass.MadeOfMaterial != null)
                        {
                            string forgeCategory = ___itemStack.itemValue.ItemClass.MadeOfMaterial.ForgeCategory;
                            if (!string.IsNullOrEmpty(forgeCategory))
                            {
                                resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEMatIsName"), Localization.Get(forgeCategory));
                            }
                        }
                    }
                    if (___itemStack != null && !___itemStack.IsEmpty())
                    {
                        ItemClass itemClassRepair = ___itemStack.itemValue.ItemClass;
                        if (itemClassRepair.RepairTools != null && itemClassRepair.RepairTools.Length > 0)
                        {
                            ItemClass repairToolClass = ItemClass.GetItemClass(itemClassRepair.RepairTools[0].Value);
                            if (repairToolClass != null)
                            {
                                resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YERepairIsName"), Localization.Get(repairToolClass.GetItemName()));
                            }
                        }
                    }
                    // Gathers each distinct crafting area from all recipes whose output type
                    // matches this stack. Recipes with a null area or a wildcard forge category
                    // are skipped, and the Contains check keeps each area once. The list and the
                    // current text are passed to ModConditions.GetCraftArea, which returns the new
                    // description.
                    if (___itemStack != null && !___itemStack.IsEmpty() && ___itemStack.itemValue != null)
                    {
                        List<String> resultCraftArea = new List<String>();
                        foreach (Recipe recipe in XUiM_Recipes.GetRecipes())
                        {
                            if (recipe.craftingArea != null && recipe.itemValueType == ___itemStack.itemValue.type && !recipe.wildcardForgeCategory)
                            {
                                if (!resultCraftArea.Contains(recipe.craftingArea))
                                {
                                    resultCraftArea.Add(recipe.craftingArea);
                                }
                            }
                        }
                        resultDescription = ModConditions.GetCraftArea(resultDescription, resultCraftArea);
                    }

                    value = resultDescription;
                    __result = true;
                }
                // Each layout binding passes the same class and display entry, so all four values
                // stay in step when the stats count changes.
                if (bindingName == "showstats")
                {
                    value = RX_SizeableItemInfoWindow.ShowStats(___itemClass, ___itemDisplayEntry);
                    __result = true;
                }
                if (bindingName == "showstatsheight")
                {
                    value = RX_SizeableItemInfoWindow.ShowStatsHeight(___itemClass, ___itemDisplayEntry).ToString();
                    __result = true;
                }
                if (bindingName == "showdescriptionpos")
                {
                    value = RX_SizeableItemInfoWindow.ShowDescriptionPos(___itemClass, ___itemDisplayEntry);
                    __result = true;
                }
                if (bindingName == "showdescriptionheight")
                {
                    value = RX_SizeableItemInfoWindow.ShowDescriptionHeight(___itemClass, ___itemDisplayEntry).ToString();
                    __result = true;
                }
            }
        }
    }
}
