/*
 * Checks the description text and layout bindings of the item and crafting info windows, plus how
 * an item stack grows on hover. StartWithItems fills the static item, block, recipe and
 * localization tables with a small fixed set. Each test then points a window at one item or
 * recipe, refreshes its bindings and reads labels back through Show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests
{
    /// <summary>
    /// ItemClass.list is indexed by Id, so slot 0 stays null and each item sits at its own Id.
    /// </summary>
    private static TestGame StartWithItems()
    {
        TestGame game = new TestGame().Start(menu: false);
        ItemClass gun = new ItemClass { Id = 1, Name = "gunPistol", DescriptionKey = "gunPistolDesc", MadeOfMaterial = new MaterialBlock { ForgeCategory = "iron" }, RepairTools = new[] { new DataItem<string>("repairKit") } };
        gun.Actions[0] = new ItemActionRanged { MagazineItemNames = new[] { "ammo9mm" } };
        ItemClass.list = new[]
        {
            null, gun, new ItemClass { Id = 2, Name = "ammo9mm" }, new ItemClass { Id = 3, Name = "repairKit" },
            new ItemClass { Id = 4, Name = "woodFrame" },
            new ItemClass { Id = 5, Name = "gunSchematic", DescriptionKey = "gunSchematicDesc", Unlocks = "gunPistol" },
            new ItemClass { Id = 6, Name = "toolAnvil" },
            new ItemClass { Id = 7, Name = "gunRifle", UnlockedBy = new[] { new RecipeUnlockData("perkGuns"), new RecipeUnlockData("bookGuns") } },
        };
        // Block.list has an entry only at 4, so item 4 gets its description through a block rather
        // than through a DescriptionKey of its own.
        Block.list = new Block[5];
        Block.list[4] = new Block { DescriptionKey = "woodFrameDesc" };
        // The recipe lists are static and outlive a test, so they are cleared before being
        // refilled.
        XUiM_Recipes.recipes.Clear();
        XUiM_Recipes.unlockedRecipes.Clear();
        // The three recipes for item 1 list workbench twice and an empty area once; the
        // description test expects "workbench, Backpack", so duplicates are shown once and the
        // empty area appears as Backpack.
        XUiM_Recipes.recipes.AddRange(new[] { new Recipe { itemValueType = 1, craftingArea = "workbench" }, new Recipe { itemValueType = 1, craftingArea = "" }, new Recipe { itemValueType = 1, craftingArea = "workbench" } });
        Localization.Set("gunPistolDesc", "A small gun.");
        Localization.Set("woodFrameDesc", "A frame.");
        Localization.Set("gunSchematicDesc", "Teaches a gun.");
        return game;
    }

    private static string Show(XUiController window, string binding)
    {
        // Bindings are refreshed first, so the label reflects the fields that were just set on the
        // window.
        window.RefreshBindings();
        return ((XUiV_Label)window.GetChildById(binding).ViewComponent).text;
    }

    private static string ItemDescription(TestGame game, int id, ItemDisplayEntry entry = null)
    {
        XUiC_ItemInfoWindow window = (XUiC_ItemInfoWindow)game.Window("itemInfo");
        window.itemClass = ItemClass.list[id];
        window.itemStack = new ItemStack(new ItemValue(id), 1);
        window.itemDisplayEntry = entry;
        return Show(window, "itemdescription");
    }

    [Fact]
    public void ItemDescriptionListsAmmoMaterialRepairAndAreas()
    {
        using TestGame game = StartWithItems();
        Assert.Equal("A small gun.\n[00DEFF]Ammo[-]: ammo9mm\n[00DEFF]Material[-]: iron\n[00DEFF]Repaired with[-]: repairKit\n[00DEFF]Crafted in[-]: workbench, Backpack", ItemDescription(game, 1));
    }

    [Fact]
    public void BlockAndUnlockingItemsShowTheirDescriptions()
    {
        using TestGame game = StartWithItems();
        Assert.Equal("A frame.", ItemDescription(game, 4));
        // Item 5 unlocks item 1, so its own description is followed by the unlocked item's
        // description.
        Assert.Equal("Teaches a gun.\nA small gun.", ItemDescription(game, 5));
    }

    [Fact]
    public void CraftingDescriptionShowsCountToolAndArea()
    {
        using TestGame game = StartWithItems();
        XUiC_CraftingInfoWindow window = (XUiC_CraftingInfoWindow)game.Window("craftingInfo");
        window.recipe = new Recipe { itemValueType = 1, count = 2, craftingToolType = 6, craftingArea = "forge" };
        window.recipeCraftCount.Count = 3;
        // The crafted count is the recipe count times the craft count, 2 × 3 = 6, and tool type 6
        // resolves to toolAnvil by its index in the item list.
        Assert.Equal("A small gun. \n[00DEFF]Ammo[-]: ammo9mm \n[00DEFF]Crafted count[-]: 6 \n[00DEFF]Tool required[-]: toolAnvil \n[00DEFF]Crafted in[-]: forge"
            + "\n[00DEFF]Material[-]: iron\n[00DEFF]Repaired with[-]: repairKit", Show(window, "itemdescription"));
    }

    [Fact]
    public void InfoWindowsSizeTheirParts()
    {
        using TestGame game = StartWithItems();
        ItemDisplayEntry entry = new ItemDisplayEntry();
        // Three display stats select the background sprite ending in 3, along with the heights and
        // position expected below.
        entry.DisplayStats.AddRange(Enumerable.Range(0, 3).Select(_ => new DisplayInfoEntry()));
        ItemDescription(game, 1, entry);
        XUiController itemInfo = game.Window("itemInfo");
        Assert.Equal(new[] { "YE_Background_DisplayStats3", "84", "0,-93", "362" },
            new[] { "showstats", "showstatsheight", "showdescriptionpos", "showdescriptionheight" }.Select(b => Show(itemInfo, b)));

        XUiC_CraftingInfoWindow craftingInfo = (XUiC_CraftingInfoWindow)game.Window("craftingInfo");
        // Item 7 is unlocked by two entries and its recipe needs a tool; together these set the
        // unlocked and tool row positions and the description height checked next.
        craftingInfo.recipe = new Recipe { itemValueType = 7, craftingToolType = 6 };
        Assert.Equal(new[] { "0,-61", "0,-36", "186" },
            new[] { "showunlockedpos", "showtoolpos", "showdescriptionheight" }.Select(b => Show(craftingInfo, b)));
    }

    [Fact]
    public void HoveredStackGrowsAndResetKeepsTheGrownSize()
    {
        using TestGame game = new TestGame().Start(menu: false);
        XUiC_ItemStack stack = new XUiC_ItemStack { HoverIconGrow = 1.5f, tweenScale = new TweenScale() };
        stack.OnHovered(true);
        Assert.True(stack.isOver);
        Assert.Equal(Vector3.one * 1.5f, stack.tweenScale.to);

        stack.tweenScale.value = Vector3.one * 1.5f;
        // Reset starts from the current grown scale, so from stays at 1.5 rather than going back
        // to 1.
        stack.ResetTweenScale();
        Assert.Equal(Vector3.one * 1.5f, stack.tweenScale.from);

        // A stack with no tween must still record the hover without failing.
        XUiC_ItemStack withoutTween = new XUiC_ItemStack();
        withoutTween.OnHovered(true);
        Assert.True(withoutTween.isOver);
    }
}
