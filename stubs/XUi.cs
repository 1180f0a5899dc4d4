// Stand-in for the game's XUi: not the real UI. It builds windows from the loaded mods' windows.xml
// files, opens and closes them, fills {bindings} into label texts and raises button presses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using UnityEngine;

public delegate void XUiEvent_OnPressEventHandler(XUiController _sender, int _mouseButton);

public class XUi : MonoBehaviour
{
    public float BackgroundGlobalOpacity = 1f;
    public LocalPlayerUI playerUI;
    public XUiM_PlayerInventory PlayerInventory = new XUiM_PlayerInventory();
    private readonly Dictionary<string, XUiController> windows = new Dictionary<string, XUiController>();

    public XUi()
    {
        playerUI = new LocalPlayerUI { windowManager = new GUIWindowManager(this) };
    }

    public XUiController GetWindow(string _name) => _name != null && windows.TryGetValue(_name, out XUiController window) ? window : null;

    // Builds a window for each window element of the loaded mods' layouts, then Inits each once.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Init(int _id)
    {
        windows.Clear();
        foreach (Mod mod in ModManager.GetLoadedMods())
        {
            foreach (string layout in new[] { "Config/XUi_Menu/windows.xml", "Config/XUi/windows.xml" })
            {
                string file = Path.Combine(mod.Path, layout);
                if (File.Exists(file))
                {
                    foreach (XElement element in XDocument.Load(file).Root.Elements("window"))
                    {
                        XUiWindowGroup group = new XUiWindowGroup { ID = element.GetAttribute("name") };
                        windows[group.ID] = Build(element, null, group);
                    }
                }
            }
        }
        foreach (XUiController window in windows.Values)
        {
            window.Init();
        }
    }

    private XUiController Build(XElement _element, XUiController _parent, XUiWindowGroup _group)
    {
        string kind = _element.Name.LocalName;
        string controllerName = _element.GetAttribute("controller");
        XUiController controller;
        if (controllerName != "")
        {
            Type type = ModManager.FindType(controllerName) ?? throw new TypeLoadException("No controller " + controllerName);
            controller = (XUiController)Activator.CreateInstance(type);
        }
        else
        {
            controller = kind == "button" ? new XUiC_SimpleButton() : new XUiController();
        }
        controller.xui = this;
        controller.windowGroup = _group;
        controller.Parent = _parent;
        XUiView view = kind == "sprite" ? new XUiV_Sprite()
            : kind == "label" ? new XUiV_Label { template = _element.GetAttribute("text") }
            : kind == "button" ? new XUiV_Label { template = _element.GetAttribute("caption") }
            : new XUiView();
        view.ID = _parent == null ? _group.ID : _element.Attribute("id")?.Value;
        view.Controller = controller;
        controller.ViewComponent = view;
        if (view is XUiV_Label label)
        {
            label.text = label.template;
        }
        foreach (XAttribute attribute in _element.Attributes())
        {
            string name = attribute.Name.LocalName;
            if (name != "controller" && name != "id")
            {
                controller.ParseAttribute(name, attribute.Value, _parent);
            }
        }
        foreach (XElement child in _element.Elements())
        {
            controller.Children.Add(Build(child, controller, _group));
        }
        return controller;
    }

    // One frame: every open window is updated.
    public void Update(float _dt)
    {
        foreach (string name in playerUI.windowManager.OpenWindows.ToList())
        {
            GetWindow(name)?.Update(_dt);
        }
    }
}

public class LocalPlayerUI
{
    public GUIWindowManager windowManager;
    public EntityPlayerLocal entityPlayer;
}

public class GUIWindowManager
{
    private readonly XUi xui;
    public readonly List<string> OpenWindows = new List<string>();

    public GUIWindowManager(XUi _xui)
    {
        xui = _xui;
    }

    public bool IsWindowOpen(string _windowGroupName) => OpenWindows.Contains(_windowGroupName);

    public void Open(string _windowGroupName, bool _bModal, bool _bIsNotEscClosable = false, bool _bCloseAllOpenWindows = true)
    {
        XUiController window = xui.GetWindow(_windowGroupName);
        if (window == null || IsWindowOpen(_windowGroupName))
        {
            return;
        }
        OpenWindows.Add(_windowGroupName);
        window.OnOpen();
        window.RefreshBindings(true);
    }

    public void Close(string _windowGroupName)
    {
        if (OpenWindows.Remove(_windowGroupName))
        {
            xui.GetWindow(_windowGroupName).OnClose();
        }
    }

    // Escape closes the last opened window and opens the window its group names for Escape.
    public void Escape()
    {
        if (OpenWindows.Count == 0)
        {
            return;
        }
        XUiWindowGroup group = xui.GetWindow(OpenWindows[OpenWindows.Count - 1]).windowGroup;
        Close(group.ID);
        if (!string.IsNullOrEmpty(group.openWindowOnEsc))
        {
            Open(group.openWindowOnEsc, true);
        }
    }
}

public class XUiWindowGroup
{
    public string ID;
    public string openWindowOnEsc;
}

public class XUiView
{
    public string ID;
    public XUiController Controller;
}

public class XUiV_Label : XUiView
{
    public string text;
    internal string template;
}

public class XUiV_Sprite : XUiView
{
    public Transform UiTransform = new Transform();
}

public class XUiController
{
    public XUi xui;
    public XUiWindowGroup windowGroup;
    public XUiController Parent;
    public readonly List<XUiController> Children = new List<XUiController>();
    public XUiView ViewComponent;

    public XUiWindowGroup WindowGroup => windowGroup;

    public virtual void Init() => Children.ForEach(child => child.Init());
    public virtual void OnOpen() => Children.ForEach(child => child.OnOpen());
    public virtual void OnClose() => Children.ForEach(child => child.OnClose());
    public virtual void Update(float _dt) => Children.ForEach(child => child.Update(_dt));
    public virtual bool GetBindingValue(ref string _value, string _bindingName) => false;
    public virtual bool ParseAttribute(string _name, string _value, XUiController _parent) => false;

    public XUiController GetChildById(string _id)
    {
        if (ViewComponent != null && ViewComponent.ID == _id)
        {
            return this;
        }
        return Children.Select(child => child.GetChildById(_id)).FirstOrDefault(found => found != null);
    }

    // Fills each {name} of the labels under this controller from the nearest controller up the tree
    // that answers it.
    public void RefreshBindings(bool _forceAll = false)
    {
        if (ViewComponent is XUiV_Label label && label.template.Contains('{'))
        {
            label.text = Regex.Replace(label.template, @"\{(\w+)\}", match =>
            {
                for (XUiController controller = this; controller != null; controller = controller.Parent)
                {
                    string value = "";
                    if (controller.GetBindingValue(ref value, match.Groups[1].Value))
                    {
                        return value;
                    }
                }
                return match.Value;
            });
        }
        Children.ForEach(child => child.RefreshBindings(_forceAll));
    }
}

public class XUiC_SimpleButton : XUiController
{
    public event XUiEvent_OnPressEventHandler OnPressed;
    public XUiV_Label Label => ViewComponent as XUiV_Label;
    public void Press(int _mouseButton = -1) => OnPressed?.Invoke(this, _mouseButton);
}

public class XUiC_MainMenu : XUiController
{
    public static string ID = "";
    public static bool shownNewsScreenOnce;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Init() => base.Init();

    public override void OnOpen()
    {
        base.OnOpen();
        if (!shownNewsScreenOnce)
        {
            shownNewsScreenOnce = true;
            Console.WriteLine("News screen shown");
        }
    }
}

public class XUiC_OptionsVideo : XUiController
{
    // The options are already in GamePrefs here; applying them has nothing more to do.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void applyChanges() { }
}

public class XUiC_InGameMenuWindow : XUiController { }

public class XUiC_BackpackWindow : XUiController
{
    public EntityPlayerLocal localPlayer;
}

public class XUiM_PlayerInventory
{
    public event Action OnCurrencyChanged;
    public void RefreshCurrency() => OnCurrencyChanged?.Invoke();
}

public class EntityPlayerLocal
{
    public EntityBuffs Buffs = new EntityBuffs();
}

public class EntityBuffs
{
    private readonly Dictionary<string, float> customVars = new Dictionary<string, float>();
    public float GetCustomVar(string _name, float _defaultValue = 0f) => customVars.TryGetValue(_name, out float value) ? value : _defaultValue;
    public void SetCustomVar(string _name, float _value) => customVars[_name] = _value;
}

public class XUiC_ItemStack : XUiController
{
    public float HoverIconGrow = 1.2f;
    public bool isOver;
    public TweenScale tweenScale;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void OnHovered(bool _isOver) => isOver = _isOver;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetTweenScale() { }
}

public class XUiC_ItemInfoWindow : XUiController
{
    public ItemClass itemClass;
    public ItemStack itemStack;
    public CachedStringFormatterInt durabilitytextFormatter = new CachedStringFormatterInt();
    public ItemDisplayEntry itemDisplayEntry;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetBindingValue(ref string value, string bindingName) => base.GetBindingValue(ref value, bindingName);
}

public class XUiC_CraftingInfoWindow : XUiController
{
    public Recipe recipe;
    public XUiC_RecipeCraftCount recipeCraftCount = new XUiC_RecipeCraftCount();
    public XUiC_RecipeList recipeList;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetBindingValue(ref string value, string bindingName) => base.GetBindingValue(ref value, bindingName);
}

public class XUiC_RecipeCraftCount : XUiController
{
    public int Count = 1;
}

public class XUiC_RecipeList : XUiController { }

public class XUiC_IngredientEntry : XUiController { }

public class CachedStringFormatterInt { }
