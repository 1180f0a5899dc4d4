/*
 * A Harmony postfix on XUiC_CraftingInfoWindow.GetBindingValue that overrides four bindings. For
 * "itemdescription" it starts from the localized block or item description with newlines
 * flattened. It then appends colored label lines for ammo, output count, required tool, crafting
 * area, forge material and repair tool where each applies. The three layout bindings delegate to
 * RX_SizeableCraftingInfoWindow. Setting __result to true marks the binding as handled, and value
 * replaces what the original method produced.
 */
using System;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using static XUiC_IngredientEntry;


namespace GarnoRio.Source.RX_Path
{
    [HarmonyPatch(typeof(XUiC_CraftingInfoWindow))]
    internal class AlladexXUI_CraftingInfoWindow
    {

        [HarmonyPatch("GetBindingValue")]
        [HarmonyPostfix]
        static void Postfix(XUiC_CraftingInfoWindow __instance, ref bool __result, ref string value, ref string bindingName, ref Recipe ___recipe, XUiC_RecipeCraftCount ___recipeCraftCount, ref XUiC_RecipeList ___recipeList)
        {
            // Each binding name is checked on its own. Names not matched here keep the original
            // method's value and result.
            if (bindingName != null)
            {
                string resultDescription = string.Empty;
                if (bindingName == "itemdescription")
                {
                    if(___recipe != null)
                    {
                        // This stack is built from the recipe's output type and the chosen craft
                        // count. It is used later only for the material and repair lookups.
                        ItemStack itemStack = new ItemStack(new ItemValue(___recipe.itemValueType), ___recipeCraftCount.Count);
                        ItemClass itemClass = ItemClass.GetForId(___recipe.itemValueType);
                        if(itemClass != null)
                        {
                            if (itemClass.IsBlock())
                            {
                                string descriptionKey = Block.list[___recipe.itemValueType].DescriptionKey;
                                if (Localization.Exists(descriptionKey))
                                {
                                    // Newlines become spaces, then one pass turns each double
                                    // space into a single one. For example, "a\n b" becomes "a b".
                                    resultDescription = Localization.Get(descriptionKey).Replace("\n", " ").Replace("  ", " ");
                                }
                            }
                            else
                            {
                                string descriptionKey = itemClass.GetItemDescriptionKey();
                                if (Localization.Exists(descriptionKey))
                                {
                                    resultDescription = Localization.Get(descriptionKey).Replace("\n", " ").Replace("  ", " ");
                                }
                            }
                        }
                        // Only the first action is checked. The ammo shown is the magazine entry
                        // at the selected ammo index of a freshly created item value.
                        if (itemClass.Actions.Length > 0)
                        {
                            ItemValue itemValueAmmo = new ItemValue(___recipe.itemValueType);
                            ItemActionRanged itemActionRanged = itemValueAmmo.ItemClass.Actions[0] as ItemActionRanged;
                            if (itemActionRanged != null)
                            {
                                if (itemActionRanged.MagazineItemNames != null && itemActionRanged.MagazineItemNames.Length != 0)
                                {
                                    ItemClass itemClassAmmo = ItemClass.GetItemClass(itemActionRanged.MagazineItemNames[itemValueAmmo.SelectedAmmoTypeIndex]);
                                    // The label is wrapped in a [RRGGBB]...[-] color tag and read
                                    // from a localization key. The later appended lines use the
                                    // same format.
                                    resultDescription = string.Format("{0} \n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEAmmoName"), Localization.Get(itemClassAmmo.GetItemName()));
                                }
                            }
                        }
                        if (___recipe != null && ___recipe.count > 1)
                        {
                            // Output equals the per-craft output from XUiM_Recipes times the
                            // chosen craft count. For example, 4 per craft and 3 crafts give 12.
                            // This line appears only when recipe.count is above 1.
                            int count = XUiM_Recipes.GetRecipeCraftOutputCount(__instance.xui, ___recipe) * ___recipeCraftCount.Count;
                            resultDescription = string.Format("{0} \n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YECountName"), count.ToString());
                        }
                        if (itemClass != null)
                        {
                            if (___recipe.craftingToolType > 0)
                            {
                                ItemClass toolClass = ItemClass.list[___recipe.craftingToolType];
                                if (toolClass != null)
                                {
                                    resultDescription = string.Format("{0} \n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEToolRequiredName"), toolClass.GetLocalizedItemName());
                                }
                            }
                        }
                        if (itemClass != null)
                        {
                            if (___recipe.craftingArea != null)
                            {
                                if (___recipe.craftingArea.Length > 0)
                                {
                                    resultDescription = string.Format("{0} \n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEAreaName"), Localization.Get(___recipe.craftingArea));
                                }
                            }
                        }
                        if (itemStack != null && !itemStack.IsEmpty() && itemStack.itemValue != null)
                        {
                            if (itemStack.itemValue.ItemClass != null && itemStack.itemValue.ItemClass.MadeOfMaterial != null)
                            {
                                string forgeCategory = itemStack.itemValue.ItemClass.MadeOfMaterial.ForgeCategory;
                                if (!string.IsNullOrEmpty(forgeCategory))
                                {
                                    resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YEMatIsName"), Localization.Get(forgeCategory));
                                }
                            }
                        }
                        if (itemStack != null && !itemStack.IsEmpty())
                        {
                            ItemClass itemClassRepair = itemStack.itemValue.ItemClass;
                            if (itemClassRepair.RepairTools != null && itemClassRepair.RepairTools.Length > 0)
                            {
                                // Only the first listed repair tool is shown.
                                ItemClass repairToolClass = ItemClass.GetItemClass(itemClassRepair.RepairTools[0].Value);
                                if (repairToolClass != null)
                                {
                                    resultDescription = string.Format("{0}\n[00DEFF]{1}[-]: {2}", resultDescription, Localization.Get("YERepairIsName"), Localization.Get(repairToolClass.GetItemName()));
                                }
                            }
                        }
                    }
                    // The value is assigned even when the recipe is null, which gives an empty
                    // description.
                    value = resultDescription;
                    __result = true;
                }
                if (bindingName == "showtoolpos")
                {
                    value = RX_SizeableCraftingInfoWindow.ShowToolPos(___recipe);
                    __result = true;
                }
                if (bindingName == "showunlockedpos")
                {
                    value = RX_SizeableCraftingInfoWindow.ShowUnlockedPos(__instance.xui, ___recipe);
                    __result = true;
                }
                if (bindingName == "showdescriptionheight")
                {
                    value = RX_SizeableCraftingInfoWindow.ShowDescriptionHeight(__instance.xui, ___recipe).ToString();
                    __result = true;
                }
            }
        }
    }
}
