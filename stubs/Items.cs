// Stand-in for the game's items, blocks and recipes: plain data that the game (here a test) fills.
using System.Collections.Generic;
using System.Linq;

public class ItemClass
{
    public static ItemClass[] list = new ItemClass[0];

    public int Id;
    public string Name;
    public string DescriptionKey;
    public string Unlocks = "";
    public ItemAction[] Actions = new ItemAction[3];
    public MaterialBlock MadeOfMaterial;
    public DataItem<string>[] RepairTools;
    public RecipeUnlockData[] UnlockedBy;

    public static ItemClass GetForId(int _id) => _id >= 0 && _id < list.Length ? list[_id] : null;
    public static ItemClass GetItemClass(string _name) => list.FirstOrDefault(itemClass => itemClass != null && itemClass.Name == _name);

    public bool IsBlock() => Id < Block.list.Length && Block.list[Id] != null;
    public Block GetBlock() => Block.list[Id];
    public string GetItemName() => Name;
    public string GetLocalizedItemName() => Localization.Get(Name);
    public string GetItemDescriptionKey() => DescriptionKey;
}

public class ItemAction { }

public class ItemActionRanged : ItemAction
{
    public string[] MagazineItemNames;
}

public class ItemActionLauncher : ItemAction
{
    public string[] MagazineItemNames;
}

public class MaterialBlock
{
    public string ForgeCategory;
}

public class DataItem<T>
{
    public T Value;
    public DataItem(T _value) { Value = _value; }
}

public class ItemValue
{
    public int type;
    public int SelectedAmmoTypeIndex;
    public ItemValue(int _type) { type = _type; }
    public ItemClass ItemClass => ItemClass.GetForId(type);
}

public class ItemStack
{
    public ItemValue itemValue;
    public int count;
    public ItemStack(ItemValue _itemValue, int _count) { itemValue = _itemValue; count = _count; }
    public bool IsEmpty() => itemValue == null || itemValue.type == 0 || count < 1;
}

public class Block
{
    public static Block[] list = new Block[0];

    public string blockName;
    public string DescriptionKey;
    public RecipeUnlockData[] UnlockedBy;
    public DynamicProperties Properties = new DynamicProperties();

    public static BlockValue GetBlockValue(string _blockName, bool _caseInsensitive = false)
    {
        // In this stub _caseInsensitive is ignored, so block names always match case-sensitively,
        // unlike the game's Block.GetBlockValue, which compares names without regard to case when
        // the flag is set.
        int type = System.Array.FindIndex(list, block => block != null && block.blockName == _blockName);
        return type < 0 ? new BlockValue() : new BlockValue { type = type };
    }
}

public struct BlockValue
{
    public int type;
    public Block Block => Block.list[type];
}

public class DynamicProperties
{
    public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
    public bool Contains(string _propName) => Values.ContainsKey(_propName);
    public bool GetBool(string _propName) => StringParsers.ParseBool(Values[_propName]);
}

public class Recipe
{
    public int itemValueType;
    public int count = 1;
    public string craftingArea;
    public int craftingToolType;
    public bool wildcardForgeCategory;
}

public class RecipeUnlockData
{
    private readonly string name;
    public RecipeUnlockData(string _name) { name = _name; }
    public string GetName() => name ?? "";
}

public static class XUiM_Recipes
{
    public static readonly List<Recipe> recipes = new List<Recipe>();
    public static readonly HashSet<Recipe> unlockedRecipes = new HashSet<Recipe>();

    public static List<Recipe> GetRecipes() => recipes;
    public static bool GetRecipeIsUnlocked(XUi _xui, Recipe _recipe) => unlockedRecipes.Contains(_recipe);
    public static int GetRecipeCraftOutputCount(XUi _xui, Recipe _recipe) => _recipe.count;
}

public class ItemDisplayEntry
{
    public List<DisplayInfoEntry> DisplayStats = new List<DisplayInfoEntry>();
}

public class DisplayInfoEntry { }
