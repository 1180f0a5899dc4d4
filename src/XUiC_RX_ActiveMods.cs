/*
 * A settings screen that installs and removes optional game mods by creating or deleting named
 * folders under the legacy mods base path. Each install button has RX_ModSettings write a
 * ModInfo.xml into a new folder, and some also write extra files: a blocks.xml, a
 * Localization.txt, or files extracted from a named package. Each remove button deletes its folder
 * and may raise a per-mod flag through a ref argument. GetBindingValue checks the folders again on
 * every refresh to build status text for the window. Some variants exclude each other: the 12 and
 * 15 slot toolbelts, the three backpack sizes, the green and dark colors, and the square trader
 * against the UI folder.
 */
using HarmonyLib;
using System.IO.Compression;
using UnityEngine;

namespace GarnoRio
{
    /// <summary>
    /// Window controller whose state lives mostly on disk: a mod counts as installed exactly when
    /// RX_ModSettings.HasModFolder finds its folder. The only in-memory state is the per-mod flags,
    /// which are cleared on close.
    /// </summary>
    class XUiC_RX_ActiveMods : XUiController
    {
        /// <summary>
        /// Holds the window group ID, copied in Init so other screens can open or close this window
        /// by ID. It stays empty until the first Init runs, and a later Init overwrites it.
        /// </summary>
        public static string ID = "";

        /// <summary>
        /// Opens an external help page. It is the only button here that does not touch the mods
        /// folder.
        /// </summary>
        private XUiC_SimpleButton btnLinkFailedMods;
        /// <summary>
        /// Buttons come in install/remove pairs, one pair per mod folder below. A field stays null
        /// when the window's markup has no child with the matching ID, and Init then skips its
        /// handler.
        /// </summary>
        private XUiC_SimpleButton btnToolbelt12;
        private XUiC_SimpleButton btnRToolbelt12;
        private XUiC_SimpleButton btnToolbelt15;
        private XUiC_SimpleButton btnRToolbelt15;
        private XUiC_SimpleButton btnForge;
        private XUiC_SimpleButton btnRForge;
        private XUiC_SimpleButton btnQueue;
        private XUiC_SimpleButton btnRQueue;
        private XUiC_SimpleButton btnBack60;
        private XUiC_SimpleButton btnRBack60;
        private XUiC_SimpleButton btnBack80;
        private XUiC_SimpleButton btnRBack80;
        private XUiC_SimpleButton btnBack100;
        private XUiC_SimpleButton btnRBack100;
        private XUiC_SimpleButton btnEntity;
        private XUiC_SimpleButton btnREntity;
        private XUiC_SimpleButton btnQuestP;
        private XUiC_SimpleButton btnRQuestP;
        private XUiC_SimpleButton btnBlood;
        private XUiC_SimpleButton btnRBlood;
        private XUiC_SimpleButton btnTracker;
        private XUiC_SimpleButton btnRTracker;
        private XUiC_SimpleButton btnUnknowIn;
        private XUiC_SimpleButton btnRUnknowIn;
        private XUiC_SimpleButton btnModSlot;
        private XUiC_SimpleButton btnRModSlot;
        private XUiC_SimpleButton btnSquareSkill;
        private XUiC_SimpleButton btnRSquareSkill;
        private XUiC_SimpleButton btnSquareTrader;
        private XUiC_SimpleButton btnRSquareTrader;
        private XUiC_SimpleButton btnSteelAmmo;
        private XUiC_SimpleButton btnRSteelAmmo;
        private XUiC_SimpleButton btnTraderDest;
        private XUiC_SimpleButton btnRTraderDest;
        private XUiC_SimpleButton btnBehemoth;
        private XUiC_SimpleButton btnRBehemoth;
        private XUiC_SimpleButton btnMenu;
        private XUiC_SimpleButton btnRMenu;
        private XUiC_SimpleButton btnUI;
        private XUiC_SimpleButton btnRUI;
        private XUiC_SimpleButton btnHud;
        private XUiC_SimpleButton btnRHud;
        private XUiC_SimpleButton btnGreen;
        private XUiC_SimpleButton btnRGreen;
        private XUiC_SimpleButton btnDark;
        private XUiC_SimpleButton btnRDark;

        /// <summary>
        /// Base directory that every folder check, create and delete is resolved against. It is
        /// read once, when the controller is constructed, so a later change to
        /// ModManager.ModsBasePathLegacy is not seen by this instance.
        /// </summary>
        string modFolder = ModManager.ModsBasePathLegacy;
        /// <summary>
        /// Folder names double as mod identities: HasModFolder, CreateFileXml and RemoveFolder are
        /// all keyed on them. GetBindingValue also shows them to the user, so renaming one orphans
        /// any folder installed under the old name.
        /// </summary>
        string toolbelt12FolderName = "XAlladexZ12SlotToolbelt";
        string toolbelt15FolderName = "XAlladexZ15SlotToolbelt";
        string forgeFolderName = "XAlladexZ3SlotForge";
        string queueFolderName = "XAlladexZ6SlotQueue";
        string back60FolderName = "XAlladexZ60SlotBackpack";
        string back80FolderName = "XAlladexZ80SlotBackpack";
        string back100FolderName = "XAlladexZ100SlotBackpack";
        string entityBarFolderName = "XAlladexZEntityHealthBar";
        string questPreviewFolderName = "XAlladexZQuestPreview";
        string BloodFolderName = "XAlladexZBloodMoon";
        string recipeTrackerFolderName = "XAlladexZRecipeTracker";
        string unknowIngrFolderName = "XAlladexZUnknowIngredients";
        string modSlotFolderName = "XAlladexZModsSlot";
        string modSquareSkillFolderName = "XAlladexZSquareSkill";
        string modSquareTraderFolderName = "XAlladexZSquareTraderI";
        string modSteelAmmoFolderName = "XAlladexZSteelAmmo";
        string modTraderDestFolderName = "XAlladexZTraderDestructible";
        string modBehemothFolderName = "XAlladexZBehemoth";
        string menuFolderName = "XAlladexZMenu";
        string alladexUIFolderName = "XAlladexZUI";
        string alladexHudFolderName = "XAlladexZHud";
        string alladexGreenFolderName = "XAlladexZGreenColor";
        string alladexDarkFolderName = "XAlladexZDarkColor";
        /// <summary>
        /// Per-mod flags, passed by reference to RX_ModSettings.RemoveFolder. This class only ever
        /// writes false to them, so any true value comes from that call. A true flag shows the
        /// GetModRemove text, but only while the folder still exists.
        /// </summary>
        bool folder12tMs = false;
        bool folder15tMs = false;
        bool folderForgeMs = false;
        bool folderQueueMs = false;
        bool folderBack60Ms = false;
        bool folderBack80Ms = false;
        bool folderBack100Ms = false;
        bool folderEntityMs = false;
        bool folderQuestPMs = false;
        bool folderBloodMs = false;
        bool folderTrackerMs = false;

        bool folderUnknowInMs = false;
        bool folderModSlotMs = false;
        bool folderSquareSkillMs = false;
        bool folderSquareTraderMs = false;

        bool folderSteelAmmoMs = false;
        bool folderTraderDestMs = false;
        bool folderBehemothMs = false;

        bool folderMenuMs = false;
        bool folderUIMs = false;
        bool folderHudMs = false;

        bool folderGreenMs = false;
        bool folderDarkMs = false;

        /// <summary>
        /// Runs once when the window is built. It caches the window ID, wires every install/remove
        /// pair to its handler, and adds the link and back buttons. Each lookup is null-checked, so
        /// a button missing from the markup is ignored instead of failing.
        /// </summary>
        public override void Init()
        {
            base.Init();
            ID = windowGroup.ID;

            // The child IDs here must match the markup. For example, "toolbelt12" installs and
            // "removetoolbelt12" removes, and the same naming holds for every pair below except
            // the UI, HUD and color buttons.
            this.btnToolbelt12 = ((XUiC_SimpleButton)base.GetChildById("toolbelt12"));
            if (this.btnToolbelt12 != null)
                this.btnToolbelt12.OnPressed += new XUiEvent_OnPressEventHandler(this.btnToolbelt12_OnPressed);

            // Remove buttons carry the "remove" prefix on the same suffix as their install button,
            // which keeps each pair visibly tied together in the markup.
            this.btnRToolbelt12 = ((XUiC_SimpleButton)base.GetChildById("removetoolbelt12"));
            if (this.btnRToolbelt12 != null)
                this.btnRToolbelt12.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRToolbelt12_OnPressed);

            this.btnToolbelt15 = ((XUiC_SimpleButton)base.GetChildById("toolbelt15"));
            if (this.btnToolbelt15 != null)
                this.btnToolbelt15.OnPressed += new XUiEvent_OnPressEventHandler(this.btnToolbelt15_OnPressed);

            this.btnRToolbelt15 = ((XUiC_SimpleButton)base.GetChildById("removetoolbelt15"));
            if (this.btnRToolbelt15 != null)
                this.btnRToolbelt15.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRToolbelt15_OnPressed);

            this.btnForge = ((XUiC_SimpleButton)base.GetChildById("forge"));
            if (this.btnForge != null)
                this.btnForge.OnPressed += new XUiEvent_OnPressEventHandler(this.btnForge_OnPressed);

            this.btnRForge = ((XUiC_SimpleButton)base.GetChildById("removeforge"));
            if (this.btnRForge != null)
                this.btnRForge.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRForge_OnPressed);

            this.btnQueue = ((XUiC_SimpleButton)base.GetChildById("queue"));
            if (this.btnQueue != null)
                this.btnQueue.OnPressed += new XUiEvent_OnPressEventHandler(this.btnQueue_OnPressed);

            this.btnRQueue = ((XUiC_SimpleButton)base.GetChildById("removequeue"));
            if (this.btnRQueue != null)
                this.btnRQueue.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRQueue_OnPressed);

            // The three backpack pairs follow. Their install handlers refuse to run while either
            // of the other two backpack folders exists.
            this.btnBack60 = ((XUiC_SimpleButton)base.GetChildById("back60"));
            if (this.btnBack60 != null)
                this.btnBack60.OnPressed += new XUiEvent_OnPressEventHandler(this.btnBack60_OnPressed);

            this.btnRBack60 = ((XUiC_SimpleButton)base.GetChildById("removeback60"));
            if (this.btnRBack60 != null)
                this.btnRBack60.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRBack60_OnPressed);

            this.btnBack80 = ((XUiC_SimpleButton)base.GetChildById("back80"));
            if (this.btnBack80 != null)
                this.btnBack80.OnPressed += new XUiEvent_OnPressEventHandler(this.btnBack80_OnPressed);

            this.btnRBack80 = ((XUiC_SimpleButton)base.GetChildById("removeback80"));
            if (this.btnRBack80 != null)
                this.btnRBack80.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRBack80_OnPressed);

            this.btnBack100 = ((XUiC_SimpleButton)base.GetChildById("back100"));
            if (this.btnBack100 != null)
                this.btnBack100.OnPressed += new XUiEvent_OnPressEventHandler(this.btnBack100_OnPressed);

            this.btnRBack100 = ((XUiC_SimpleButton)base.GetChildById("removeback100"));
            if (this.btnRBack100 != null)
                this.btnRBack100.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRBack100_OnPressed);

            this.btnEntity = ((XUiC_SimpleButton)base.GetChildById("entity"));
            if (this.btnEntity != null)
                this.btnEntity.OnPressed += new XUiEvent_OnPressEventHandler(this.btnEntity_OnPressed);

            this.btnREntity = ((XUiC_SimpleButton)base.GetChildById("removeentity"));
            if (this.btnREntity != null)
                this.btnREntity.OnPressed += new XUiEvent_OnPressEventHandler(this.btnREntity_OnPressed);

            this.btnQuestP = ((XUiC_SimpleButton)base.GetChildById("questpreview"));
            if (this.btnQuestP != null)
                this.btnQuestP.OnPressed += new XUiEvent_OnPressEventHandler(this.btnQuestP_OnPressed);

            this.btnRQuestP = ((XUiC_SimpleButton)base.GetChildById("removequestpreview"));
            if (this.btnRQuestP != null)
                this.btnRQuestP.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRQuestP_OnPressed);

            this.btnBlood = ((XUiC_SimpleButton)base.GetChildById("blood"));
            if (this.btnBlood != null)
                this.btnBlood.OnPressed += new XUiEvent_OnPressEventHandler(this.btnBlood_OnPressed);

            this.btnRBlood = ((XUiC_SimpleButton)base.GetChildById("removeblood"));
            if (this.btnRBlood != null)
                this.btnRBlood.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRBlood_OnPressed);

            this.btnTracker = ((XUiC_SimpleButton)base.GetChildById("tracker"));
            if (this.btnTracker != null)
                this.btnTracker.OnPressed += new XUiEvent_OnPressEventHandler(this.btnTracker_OnPressed);

            this.btnRTracker = ((XUiC_SimpleButton)base.GetChildById("removetracker"));
            if (this.btnRTracker != null)
                this.btnRTracker.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRTracker_OnPressed);

            this.btnUnknowIn = ((XUiC_SimpleButton)base.GetChildById("unknowin"));
            if (this.btnUnknowIn != null)
                this.btnUnknowIn.OnPressed += new XUiEvent_OnPressEventHandler(this.btnUnknowIn_OnPressed);

            this.btnRUnknowIn = ((XUiC_SimpleButton)base.GetChildById("removeunknowin"));
            if (this.btnRUnknowIn != null)
                this.btnRUnknowIn.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRUnknowIn_OnPressed);

            this.btnModSlot = ((XUiC_SimpleButton)base.GetChildById("modslots"));
            if (this.btnModSlot != null)
                this.btnModSlot.OnPressed += new XUiEvent_OnPressEventHandler(this.btnModSlot_OnPressed);

            this.btnRModSlot = ((XUiC_SimpleButton)base.GetChildById("removemodslots"));
            if (this.btnRModSlot != null)
                this.btnRModSlot.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRModSlot_OnPressed);

            this.btnSquareSkill = ((XUiC_SimpleButton)base.GetChildById("skill"));
            if (this.btnSquareSkill != null)
                this.btnSquareSkill.OnPressed += new XUiEvent_OnPressEventHandler(this.btnSquareSkill_OnPressed);

            this.btnRSquareSkill = ((XUiC_SimpleButton)base.GetChildById("removeskill"));
            if (this.btnRSquareSkill != null)
                this.btnRSquareSkill.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRSquareSkill_OnPressed);

            this.btnSquareTrader = ((XUiC_SimpleButton)base.GetChildById("squaretrader"));
            if (this.btnSquareTrader != null)
                this.btnSquareTrader.OnPressed += new XUiEvent_OnPressEventHandler(this.btnSquareTrader_OnPressed);

            this.btnRSquareTrader = ((XUiC_SimpleButton)base.GetChildById("removesquaretrader"));
            if (this.btnRSquareTrader != null)
                this.btnRSquareTrader.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRSquareTrader_OnPressed);

            this.btnSteelAmmo = ((XUiC_SimpleButton)base.GetChildById("steelammo"));
            if (this.btnSteelAmmo != null)
                this.btnSteelAmmo.OnPressed += new XUiEvent_OnPressEventHandler(this.btnSteelAmmo_OnPressed);

            this.btnRSteelAmmo = ((XUiC_SimpleButton)base.GetChildById("removesteelammo"));
            if (this.btnRSteelAmmo != null)
                this.btnRSteelAmmo.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRSteelAmmo_OnPressed);

            this.btnTraderDest = ((XUiC_SimpleButton)base.GetChildById("traderdest"));
            if (this.btnTraderDest != null)
                this.btnTraderDest.OnPressed += new XUiEvent_OnPressEventHandler(this.btnTraderDest_OnPressed);

            this.btnRTraderDest = ((XUiC_SimpleButton)base.GetChildById("removetraderdest"));
            if (this.btnRTraderDest != null)
                this.btnRTraderDest.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRTraderDest_OnPressed);

            this.btnBehemoth = ((XUiC_SimpleButton)base.GetChildById("behemoth"));
            if (this.btnBehemoth != null)
                this.btnBehemoth.OnPressed += new XUiEvent_OnPressEventHandler(this.btnBehemoth_OnPressed);

            this.btnRBehemoth = ((XUiC_SimpleButton)base.GetChildById("removebehemoth"));
            if (this.btnRBehemoth != null)
                this.btnRBehemoth.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRBehemoth_OnPressed);

            this.btnMenu = ((XUiC_SimpleButton)base.GetChildById("menu"));
            if (this.btnMenu != null)
                this.btnMenu.OnPressed += new XUiEvent_OnPressEventHandler(this.btnMenu_OnPressed);

            this.btnRMenu = ((XUiC_SimpleButton)base.GetChildById("removemenu"));
            if (this.btnRMenu != null)
                this.btnRMenu.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRMenu_OnPressed);

            // The markup ID "ramosui" and its "removeramosui" partner drive the UI folder. HUD,
            // green and dark reuse the same "ramos" prefix.
            this.btnUI = ((XUiC_SimpleButton)base.GetChildById("ramosui"));
            if (this.btnUI != null)
                this.btnUI.OnPressed += new XUiEvent_OnPressEventHandler(this.btnUI_OnPressed);

            this.btnRUI = ((XUiC_SimpleButton)base.GetChildById("removeramosui"));
            if (this.btnRUI != null)
                this.btnRUI.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRUI_OnPressed);

            this.btnHud = ((XUiC_SimpleButton)base.GetChildById("ramoshud"));
            if (this.btnHud != null)
                this.btnHud.OnPressed += new XUiEvent_OnPressEventHandler(this.btnHud_OnPressed);

            this.btnRHud = ((XUiC_SimpleButton)base.GetChildById("removeramoshud"));
            if (this.btnRHud != null)
                this.btnRHud.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRHud_OnPressed);

            this.btnGreen = ((XUiC_SimpleButton)base.GetChildById("ramosgreen"));
            if (this.btnGreen != null)
                this.btnGreen.OnPressed += new XUiEvent_OnPressEventHandler(this.btnGreen_OnPressed);

            this.btnRGreen = ((XUiC_SimpleButton)base.GetChildById("removeramosgreen"));
            if (this.btnRGreen != null)
                this.btnRGreen.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRGreen_OnPressed);

            this.btnDark = ((XUiC_SimpleButton)base.GetChildById("ramosdark"));
            if (this.btnDark != null)
                this.btnDark.OnPressed += new XUiEvent_OnPressEventHandler(this.btnDark_OnPressed);

            this.btnRDark = ((XUiC_SimpleButton)base.GetChildById("removeramosdark"));
            if (this.btnRDark != null)
                this.btnRDark.OnPressed += new XUiEvent_OnPressEventHandler(this.btnRDark_OnPressed);

            // The handler is attached as a method group here, which subscribes the same way as the
            // explicit delegate construction used above.
            this.btnLinkFailedMods = ((XUiC_SimpleButton)this.GetChildById("btnLinkFailedMods"));
            if (this.btnLinkFailedMods != null)
                this.btnLinkFailedMods.OnPressed += this.btnLinkFailedMods_OnPressed;

            // The back button is held only in a local, since nothing else in the class needs to
            // reach it after wiring.
            var btnBack = (XUiC_SimpleButton)GetChildById("btnBack");
            if (btnBack != null)
            {
                btnBack.OnPressed += BtnBack_OnPressed;
            }
        }

        /// <summary>
        /// Closes this window group first, then opens the main menu. The order means the menu opens
        /// with this window already gone from the window manager.
        /// </summary>
        private void BtnBack_OnPressed(XUiController _sender, int _mouseButton)
        {
            xui.playerUI.windowManager.Close(windowGroup.ID);
            xui.playerUI.windowManager.Open(XUiC_MainMenu.ID, true, false, true);
        }

        /// <summary>
        /// Hands a fixed address to Unity's Application.OpenURL, which leaves the page to the
        /// system's default handler. No mod state changes.
        /// </summary>
        private void btnLinkFailedMods_OnPressed(XUiController _sender, int _mouseButton)
        {
            Application.OpenURL("https://chat.example/failed-mods");
        }

        /// <summary>
        /// Installs the 12 slot toolbelt unless the 15 slot folder is present. When it is blocked
        /// nothing is written and no refresh happens, so the status line keeps its
        /// GetModToolbeltExist text from the last refresh.
        /// </summary>
        private void btnToolbelt12_OnPressed(XUiController _sender, int _mouseButton)
        {
            // Checks the rival variant, not this one. Pressing install again while the 12 slot
            // folder already exists still calls CreateFileXml.
            bool hasMod15 = RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName);

            if (!hasMod15)
            {
                // Writes ModInfo.xml into the toolbelt12 folder. The arguments are the base path,
                // the file name, the folder name, an internal name, a description, an author,
                // version "1.0.0", a web address, two empty strings, false, an empty string and
                // false.
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    toolbelt12FolderName,
                    "toolbelt12Patch",
                    "add Patch Toolbelt for 12 Slot Toolbelt for 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                // The blocks.xml step runs only when HasModFolderLocalization reports true for the
                // just-created folder. If it reports false, the folder holds only ModInfo.xml.
                if (RX_ModSettings.HasModFolderLocalization(modFolder, toolbelt12FolderName))
                {
                    // Writes blocks.xml into the same folder, built from RX_LSkills.toolbeltTwelve
                    // with the value "true".
                    RX_ModSettings.CreateSetXML(
                        modFolder,
                        toolbelt12FolderName,
                        "blocks.xml",
                        RX_LSkills.toolbeltTwelve,
                        "true"
                    );
                }

                // Refreshing makes GetBindingValue check the folders again. For example,
                // toolbelt12check turns to GetHaveMod, and toolbelt15check turns to
                // GetModToolbeltExist.
                this.RefreshBindings();
            }
        }

        /// <summary>
        /// Removes the 12 slot toolbelt folder if it exists. Otherwise it only clears the flag, so
        /// a stale removal message vanishes on the next refresh. Both paths refresh.
        /// </summary>
        private void btnRToolbelt12_OnPressed(XUiController _sender, int _mouseButton)
        {
            // The folder's presence decides which branch runs. This keeps RemoveFolder from being
            // called for a directory that is not there.
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName);

            if (hasModFolder)
            {
                // The flag goes by reference, so RemoveFolder can change it, and the refresh right
                // after shows the result through toolbelt12failedms.
                RX_ModSettings.RemoveFolder(modFolder, toolbelt12FolderName, ref folder12tMs);
                RefreshBindings();
                return;
            }

            // Reached only when the folder was already absent. Clearing the flag matters little
            // for display, since toolbelt12failedms is empty whenever the folder is missing, but
            // it keeps the flag from showing text if the folder returns.
            folder12tMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Mirror of the 12 slot installer. It creates the 15 slot folder only when the 12 slot
        /// folder is absent, so at most one toolbelt variant is installed through this screen.
        /// </summary>
        private void btnToolbelt15_OnPressed(XUiController _sender, int _mouseButton)
        {
            // If this finds the 12 slot folder, the method does nothing at all, not even a
            // refresh.
            bool hasMod12 = RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName);

            if (!hasMod12)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    toolbelt15FolderName,
                    "toolbelt15Patch",
                    "add Patch Toolbelt for 15 Slot Toolbelt for 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                // Same conditional second step as the 12 slot case, but it writes blocks.xml from
                // RX_LSkills.toolbeltFifteen.
                if (RX_ModSettings.HasModFolderLocalization(modFolder, toolbelt15FolderName))
                {
                    RX_ModSettings.CreateSetXML(
                        modFolder,
                        toolbelt15FolderName,
                        "blocks.xml",
                        RX_LSkills.toolbeltFifteen,
                        "true"
                    );
                }

                this.RefreshBindings();
            }
        }

        /// <summary>
        /// Removal for the 15 slot toolbelt, with the same two paths as the 12 slot one. Removing
        /// it lifts the block on installing the 12 slot variant at the next press.
        /// </summary>
        private void btnRToolbelt15_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, toolbelt15FolderName, ref folder15tMs);
                RefreshBindings();
                return;
            }

            folder15tMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// The forge installer has no conflict check and no second file. Every press calls
        /// CreateFileXml for the forge folder and then refreshes.
        /// </summary>
        private void btnForge_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                forgeFolderName,
                "forgePatch",
                "Increase 3 slot forge",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );

            this.RefreshBindings();
        }

        /// <summary>
        /// Deletes the forge folder when present and refreshes. When the folder is missing, it
        /// clears folderForgeMs so forgefailedms stays empty.
        /// </summary>
        private void btnRForge_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, forgeFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, forgeFolderName, ref folderForgeMs);
                RefreshBindings();
                return;
            }

            folderForgeMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the queue folder with only a ModInfo.xml. It has no rival folder, so the press
        /// is never refused.
        /// </summary>
        private void btnQueue_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                queueFolderName,
                "queuePatch",
                "Increase 6 slot queue",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );

            this.RefreshBindings();
        }

        /// <summary>
        /// Removal for the queue folder. Every call ends in a refresh, whichever branch runs.
        /// </summary>
        private void btnRQueue_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, queueFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, queueFolderName, ref folderQueueMs);
                RefreshBindings();
                return;
            }

            folderQueueMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the 60 slot backpack only when neither the 80 nor the 100 slot folder exists.
        /// For example, with the 100 slot folder present the press does nothing, and back60check
        /// keeps reporting GetModBackpackExist.
        /// </summary>
        private void btnBack60_OnPressed(XUiController _sender, int _mouseButton)
        {
            // Both rival checks run up front, before the combined condition, so each press makes
            // two folder lookups even when the first one already blocks.
            bool hasMod80 = RX_ModSettings.HasModFolder(modFolder, back80FolderName);
            bool hasMod100 = RX_ModSettings.HasModFolder(modFolder, back100FolderName);
            // Both rivals must be absent. An existing 60 slot folder does not stop the call, so a
            // repeat press hands CreateFileXml the same folder again.
            if (!hasMod80 && !hasMod100)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    back60FolderName,
                    "backpack60Patch",
                    "add Patch 60 Slot Backpack of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                RefreshBindings();
            }
        }

        /// <summary>
        /// Removal for the 60 slot backpack. Deleting it makes back80check and back100check fall
        /// back from GetModBackpackExist to GetNotHaveMod, unless another size is still present.
        /// </summary>
        private void btnRBack60_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, back60FolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, back60FolderName, ref folderBack60Ms);
                RefreshBindings();
                return;
            }
            folderBack60Ms = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the 80 slot backpack only when the 60 and 100 slot folders are both absent.
        /// Together with the other two installers, this lets only one backpack size be created
        /// through the window at a time.
        /// </summary>
        private void btnBack80_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasMod60 = RX_ModSettings.HasModFolder(modFolder, back60FolderName);
            bool hasMod100 = RX_ModSettings.HasModFolder(modFolder, back100FolderName);

            // The refresh sits inside the guard, so a refused press leaves the window exactly as
            // it was.
            if (!hasMod60 && !hasMod100)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    back80FolderName,
                    "backpack80Patch",
                    "add Patch 80 Slot Backpack of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );
                RefreshBindings();
            }
        }

        /// <summary>
        /// Removal for the 80 slot backpack, with the same pattern of delete-or-clear followed by a
        /// refresh.
        /// </summary>
        private void btnRBack80_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, back80FolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, back80FolderName, ref folderBack80Ms);
                RefreshBindings();
                return;
            }
            folderBack80Ms = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the 100 slot backpack when neither smaller size exists. This completes the
        /// three-way exclusion between the backpack folders.
        /// </summary>
        private void btnBack100_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasMod60 = RX_ModSettings.HasModFolder(modFolder, back60FolderName);
            bool hasMod80 = RX_ModSettings.HasModFolder(modFolder, back80FolderName);

            if (!hasMod60 && !hasMod80)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    back100FolderName,
                    "backpack100Patch",
                    "add Patch 100 Slot Backpack of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );
                RefreshBindings();
            }
        }

        /// <summary>
        /// Removal for the 100 slot backpack. The flag is cleared only when the folder was already
        /// gone.
        /// </summary>
        private void btnRBack100_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, back100FolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, back100FolderName, ref folderBack100Ms);
                RefreshBindings();
                return;
            }
            folderBack100Ms = false ;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the entity health bar folder with only a ModInfo.xml. It has no guard, so it
        /// runs on every press.
        /// </summary>
        private void btnEntity_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                entityBarFolderName,
                "entitybarPatch",
                "entity health bar visible",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the entity health bar folder. The flag feeds entityfailedms.
        /// </summary>
        private void btnREntity_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, entityBarFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, entityBarFolderName, ref folderEntityMs);
                RefreshBindings();
                return;
            }
            folderEntityMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the quest preview folder. Like the other unguarded installers, it refreshes on
        /// every press.
        /// </summary>
        private void btnQuestP_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                questPreviewFolderName,
                "questPreviewPatch",
                "Add Trader Quest Preview for 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings() ;
        }

        /// <summary>
        /// Removal for the quest preview folder, which updates questfolder, questcheck and
        /// questfailedms through the refresh.
        /// </summary>
        private void btnRQuestP_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, questPreviewFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, questPreviewFolderName, ref folderQuestPMs);
                RefreshBindings();
                return;
            }
            folderQuestPMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the blood moon folder with only ModInfo.xml. The description string is written
        /// into that file as given.
        /// </summary>
        private void btnBlood_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                BloodFolderName,
                "bloodMoonPatch",
                "Blodd moon day is added for 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the blood moon folder. The flag is only raised, if at all, inside
        /// RemoveFolder.
        /// </summary>
        private void btnRBlood_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, BloodFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, BloodFolderName, ref folderBloodMs);
                RefreshBindings();
                return;
            }
            folderBloodMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the recipe tracker folder. The tracker bindings below read it under the
        /// "tracker" prefix.
        /// </summary>
        private void btnTracker_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                recipeTrackerFolderName,
                "recipeTrackerPatch",
                "square recipe tracker of 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the recipe tracker folder.
        /// </summary>
        private void btnRTracker_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, recipeTrackerFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, recipeTrackerFolderName, ref folderTrackerMs);
                RefreshBindings();
                return;
            }
            folderTrackerMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the unknown-ingredients folder. Its bindings use the "unknow" prefix, spelled
        /// the same way as the field names.
        /// </summary>
        private void btnUnknowIn_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                unknowIngrFolderName,
                "unknowIngredientsPatch",
                "The ingredients of the recipes without learning are unknown. of 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the unknown-ingredients folder. It clears folderUnknowInMs when there is
        /// nothing to delete.
        /// </summary>
        private void btnRUnknowIn_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, unknowIngrFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, unknowIngrFolderName, ref folderUnknowInMs);
                RefreshBindings();
                return;
            }
            folderUnknowInMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the mod slot folder. Its bindings use the "modslot" prefix.
        /// </summary>
        private void btnModSlot_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                modSlotFolderName,
                "modSlotLevelPatch",
                "add Patch Mod slot level value, 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the mod slot folder.
        /// </summary>
        private void btnRModSlot_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modSlotFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modSlotFolderName, ref folderModSlotMs);
                RefreshBindings();
                return;
            }
            folderModSlotMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the square skill folder, then may add a Localization.txt to it. It has no
        /// conflict check, and it always refreshes at the end.
        /// </summary>
        private void btnSquareSkill_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                modSquareSkillFolderName,
                "modSquareSkillPatch",
                "add Patch Square Skills for 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );

            // Gates the localization step on HasModFolderLocalization for the new folder. When it
            // reports false, only ModInfo.xml is written.
            var localizationById = RX_ModSettings.HasModFolderLocalization(modFolder, modSquareSkillFolderName);
            if (localizationById)
            {
                // The text comes from RX_LSkills.GetSkillLocalization. CreateLocalization then
                // writes it as Localization.txt inside the square skill folder.
                var skillLocal = RX_LSkills.GetSkillLocalization();

                RX_ModSettings.CreateLocalization(
                    modFolder,
                    modSquareSkillFolderName,
                    skillLocal,
                    "Localization.txt"
                );
            }
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the square skill folder, which takes the Localization.txt along with it if
        /// one was written.
        /// </summary>
        private void btnRSquareSkill_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modSquareSkillFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modSquareSkillFolderName, ref folderSquareSkillMs);
                RefreshBindings();
                return;
            }
            folderSquareSkillMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the square trader folder only while the UI folder is absent. With the UI folder
        /// present the press is ignored, and stradercheck shows GetModGUIExist.
        /// </summary>
        private void btnSquareTrader_OnPressed(XUiController _sender, int _mouseButton)
        {
            // Only the UI folder blocks this install. The check does not look at whether the
            // square trader folder itself already exists.
            bool hasModGUI = RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName);

            if (!hasModGUI)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    modSquareTraderFolderName,
                    "SquareTraderInventory",
                    "add Square Inventory (trader items) of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                RefreshBindings();
            }
        }

        /// <summary>
        /// Removal for the square trader folder. Its presence affects only its own bindings, since
        /// no other installer checks for it.
        /// </summary>
        private void btnRSquareTrader_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modSquareTraderFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modSquareTraderFolderName, ref folderSquareTraderMs);
                RefreshBindings();
                return;
            }
            folderSquareTraderMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the steel ammo folder with only a ModInfo.xml, then refreshes.
        /// </summary>
        private void btnSteelAmmo_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                modSteelAmmoFolderName,
                "SteelAmmoPatch",
                "Steel ammunition is added to 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the steel ammo folder, refreshing after either branch.
        /// </summary>
        private void btnRSteelAmmo_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modSteelAmmoFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modSteelAmmoFolderName, ref folderSteelAmmoMs);
                RefreshBindings();
                return;
            }
            folderSteelAmmoMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the trader-destructible folder and, when HasModFolderLocalization reports true
        /// for it, adds a blocks.xml. It has no conflict check.
        /// </summary>
        private void btnTraderDest_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                modTraderDestFolderName,
                "TraderDestructiblePatch",
                "Trader destructible for 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );

            // The same gate the toolbelt installers use before writing blocks.xml.
            if (RX_ModSettings.HasModFolderLocalization(modFolder, modTraderDestFolderName))
            {
                // Builds blocks.xml from RX_LSkills.traderDestructible with the value "true",
                // inside the trader-destructible folder.
                RX_ModSettings.CreateSetXML(
                    modFolder,
                    modTraderDestFolderName,
                    "blocks.xml",
                    RX_LSkills.traderDestructible,
                    "true"
                );
            }

            RefreshBindings();
        }

        /// <summary>
        /// Removal for the trader-destructible folder.
        /// </summary>
        private void btnRTraderDest_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modTraderDestFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modTraderDestFolderName, ref folderTraderDestMs);
                RefreshBindings();
                return;
            }
            folderTraderDestMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the behemoth folder. Only ModInfo.xml is written, and the description text is
        /// passed in as is.
        /// </summary>
        private void btnBehemoth_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                modBehemothFolderName,
                "BehemothPatch",
                "Behemoth returns from Alpha 16 to 7 days to die 1.2",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the behemoth folder.
        /// </summary>
        private void btnRBehemoth_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modBehemothFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, modBehemothFolderName, ref folderBehemothMs);
                RefreshBindings();
                return;
            }
            folderBehemothMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the menu folder. Its bindings use the "menu" prefix.
        /// </summary>
        private void btnMenu_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                menuFolderName,
                "menuPatch",
                "add Patch Menu UI of 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the menu folder.
        /// </summary>
        private void btnRMenu_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, menuFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, menuFolderName, ref folderMenuMs);
                RefreshBindings();
                return;
            }
            folderMenuMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the UI folder. It does not check for the square trader folder, so the two are
        /// kept apart only when square trader is the one installed second.
        /// </summary>
        private void btnUI_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                alladexUIFolderName,
                "allGameUiPatch",
                "add Patch all Game UI of 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the UI folder. Once it is gone, the square trader install button works
        /// again, and stradercheck no longer reports GetModGUIExist.
        /// </summary>
        private void btnRUI_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, alladexUIFolderName, ref folderUIMs);
                RefreshBindings();
                return;
            }
            folderUIMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Creates the HUD folder and may add a Localization.txt built from
        /// RX_LSkills.GetHudLocalization. This follows the square skill installer step for step.
        /// </summary>
        private void btnHud_OnPressed(XUiController _sender, int _mouseButton)
        {
            RX_ModSettings.CreateFileXml(
                modFolder,
                "ModInfo.xml",
                alladexHudFolderName,
                "GameHudPatch",
                "add Patch Hud of 7 days to die",
                "Weltanor",
                "1.0.0",
                "https://chat.example/mods",
                "",
                "",
                false,
                "",
                false
            );

            // The Localization.txt step depends on HasModFolderLocalization for the HUD folder.
            // The local is named skillLocal, but it holds the HUD text.
            var localizationById = RX_ModSettings.HasModFolderLocalization(modFolder, alladexHudFolderName);
            if (localizationById)
            {
                var skillLocal = RX_LSkills.GetHudLocalization();
                RX_ModSettings.CreateLocalization(
                    modFolder,
                    alladexHudFolderName,
                    skillLocal,
                    "Localization.txt"
                );
            }

            RefreshBindings();
        }

        /// <summary>
        /// Removal for the HUD folder.
        /// </summary>
        private void btnRHud_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexHudFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, alladexHudFolderName, ref folderHudMs);
                RefreshBindings();
                return;
            }
            folderHudMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the green color folder unless the dark one exists. Unlike most guarded
        /// installers, it refreshes even when refused.
        /// </summary>
        private void btnGreen_OnPressed(XUiController _sender, int _mouseButton)
        {
            // Green and dark exclude each other. Each installer checks only the other's folder.
            bool hasModDark = RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName);
            if (!hasModDark)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    alladexGreenFolderName,
                    "GreenColorPatch",
                    "add Patch Color Green of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                // Extraction into the new folder runs only when HasModFolderLocalization reports
                // true for it.
                if (RX_ModSettings.HasModFolderLocalization(modFolder, alladexGreenFolderName))
                {
                    // Passes the mods base, the target path (built by joining the base and folder
                    // name with "/"), and the package file name for the green variant.
                    RX_ModSettings.ExtractFilesConfig(modFolder, modFolder + "/" + alladexGreenFolderName, "000rxfilegreen.rxui");
                }
            }
            // This sits outside the guard, so a press blocked by the dark folder still rebuilds
            // the bindings.
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the green color folder, which also takes any extracted files with it.
        /// </summary>
        private void btnRGreen_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, alladexGreenFolderName, ref folderGreenMs);
                RefreshBindings();
                return;
            }
            folderGreenMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Installs the dark color folder unless the green one exists. Otherwise it is the same as
        /// the green installer, including the refresh on every press.
        /// </summary>
        private void btnDark_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModGreen = RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName);

            // Only the green folder blocks this install. An existing dark folder does not.
            if (!hasModGreen)
            {
                RX_ModSettings.CreateFileXml(
                    modFolder,
                    "ModInfo.xml",
                    alladexDarkFolderName,
                    "DarkColorPatch",
                    "add Patch Color Dark of 7 days to die",
                    "Weltanor",
                    "1.0.0",
                    "https://chat.example/mods",
                    "",
                    "",
                    false,
                    "",
                    false
                );

                if (RX_ModSettings.HasModFolderLocalization(modFolder, alladexDarkFolderName))
                {
                    // Same extraction call as the green variant, but with the dark package name
                    // and the dark folder as target.
                    RX_ModSettings.ExtractFilesConfig(modFolder, modFolder + "/" + alladexDarkFolderName, "000rxfiledark.rxui");
                }
            }
            RefreshBindings();
        }

        /// <summary>
        /// Removal for the dark color folder. Afterwards the green installer is no longer blocked.
        /// </summary>
        private void btnRDark_OnPressed(XUiController _sender, int _mouseButton)
        {
            bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName);

            if (hasModFolder)
            {
                RX_ModSettings.RemoveFolder(modFolder, alladexDarkFolderName, ref folderDarkMs);
                RefreshBindings();
                return;
            }
            folderDarkMs = false;
            RefreshBindings();
        }

        /// <summary>
        /// Serves the window's bindings, three per mod: a "folder" line, a "check" status and a
        /// "failedms" message. It builds each one fresh from the disk state and the flags whenever
        /// RefreshBindings runs, so the status reflects the folders at refresh time even if
        /// something outside this window changed them.
        /// </summary>
        public override bool GetBindingValue(ref string value, string bindingName)
        {
            switch (bindingName)
            {
                // A "folder" binding is always the GetFolderName prefix plus either GetModNotExist
                // or the literal folder name, so the user sees the exact directory name while it
                // exists.
                case "forgefolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, forgeFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + forgeFolderName;
                        return true;
                    }
                // Plain status for a mod that has no rival: GetHaveMod when its folder exists,
                // otherwise GetNotHaveMod.
                case "forgecheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, forgeFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                // Shows GetModRemove only when the flag is true and the folder is still present.
                // For example, flag true with the folder gone gives an empty string, and flag
                // false with the folder present also gives an empty string.
                case "forgefailedms":
                    {
                        value = !folderForgeMs || !RX_ModSettings.HasModFolder(modFolder, forgeFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The queue bindings follow the same three-part pattern as the forge bindings.
                case "queuefolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, queueFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + queueFolderName;
                        return true;
                    }
                case "queuecheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, queueFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "queuefailedms":
                    {
                        value = !folderQueueMs || !RX_ModSettings.HasModFolder(modFolder, queueFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The backpack folder lines ignore the other sizes and report only their own
                // folder.
                case "back60folder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, back60FolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + back60FolderName;
                        return true;
                    }
                // A three-way status. The three conditions below exclude one another and together
                // cover every combination, so value is always set before the return.
                case "back60check":
                    {
                        bool isMissing = !RX_ModSettings.HasModFolder(modFolder, back60FolderName);
                        bool hasMod80 = RX_ModSettings.HasModFolder(modFolder, back80FolderName);
                        bool hasMod100 = RX_ModSettings.HasModFolder(modFolder, back100FolderName);

                        // An existing 60 slot folder wins, whatever the other sizes are, so
                        // GetHaveMod shows even if another size is also present.
                        if (!isMissing)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        // Missing with no rival gives GetNotHaveMod. For example, if all three
                        // backpack folders are absent, each check shows GetNotHaveMod.
                        if (isMissing && !hasMod80 && !hasMod100)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        // Missing while a rival exists tells the user why install does nothing.
                        // For example, 60 absent and 80 present gives GetModBackpackExist.
                        if (isMissing && (hasMod80 || hasMod100))
                        {
                            value = RX_Localization.GetModBackpackExist;
                        }
                        return true;
                    }
                // Removal message for the 60 slot backpack, using the same flag-and-presence rule
                // as the other "failedms" bindings.
                case "back60failedms":
                    {
                        value = !folderBack60Ms || !RX_ModSettings.HasModFolder(modFolder, back60FolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                case "back80folder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, back80FolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + back80FolderName;
                        return true;
                    }
                // The same three-way status for the 80 slot backpack, with the 60 and 100 slot
                // folders as rivals.
                case "back80check":
                    {
                        bool isMissing = !RX_ModSettings.HasModFolder(modFolder, back80FolderName);
                        bool hasMod60 = RX_ModSettings.HasModFolder(modFolder, back60FolderName);
                        bool hasMod100 = RX_ModSettings.HasModFolder(modFolder, back100FolderName);

                        if (!isMissing)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        if (isMissing && !hasMod60 && !hasMod100)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (isMissing && (hasMod60 || hasMod100))
                        {
                            value = RX_Localization.GetModBackpackExist;
                        }
                        return true;
                    }
                case "back80failedms":
                    {
                        value = !folderBack80Ms || !RX_ModSettings.HasModFolder(modFolder, back80FolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                case "back100folder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, back100FolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + back100FolderName;
                        return true;
                    }
                // The same three-way status for the 100 slot backpack. For example, 100 absent
                // with 60 and 80 both absent gives GetNotHaveMod.
                case "back100check":
                    {
                        bool isMissing = !RX_ModSettings.HasModFolder(modFolder, back100FolderName);
                        bool hasMod60 = RX_ModSettings.HasModFolder(modFolder, back60FolderName);
                        bool hasMod80 = RX_ModSettings.HasModFolder(modFolder, back80FolderName);

                        if (!isMissing)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        if (isMissing && !hasMod60 && !hasMod80)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (isMissing && (hasMod60 || hasMod80))
                        {
                            value = RX_Localization.GetModBackpackExist;
                        }
                        return true;
                    }
                case "back100failedms":
                    {
                        value = !folderBack100Ms || !RX_ModSettings.HasModFolder(modFolder, back100FolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The entity health bar bindings use the plain pattern, since nothing conflicts
                // with it.
                case "entityfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, entityBarFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + entityBarFolderName;
                        return true;
                    }
                case "entitycheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, entityBarFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "entityfailedms":
                    {
                        value = !folderEntityMs || !RX_ModSettings.HasModFolder(modFolder, entityBarFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The quest preview bindings, using the plain pattern.
                case "questfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, questPreviewFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + questPreviewFolderName;
                        return true;
                    }
                case "questcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, questPreviewFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "questfailedms":
                    {
                        value = !folderQuestPMs || !RX_ModSettings.HasModFolder(modFolder, questPreviewFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The blood moon bindings, using the plain pattern.
                case "bloodfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, BloodFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + BloodFolderName;
                        return true;
                    }
                case "bloodcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, BloodFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "bloodfailedms":
                    {
                        value = !folderBloodMs || !RX_ModSettings.HasModFolder(modFolder, BloodFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The recipe tracker bindings under the "tracker" prefix.
                case "trackerfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, recipeTrackerFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + recipeTrackerFolderName;
                        return true;
                    }
                case "trackercheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, recipeTrackerFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "trackerfailedms":
                    {
                        value = !folderTrackerMs || !RX_ModSettings.HasModFolder(modFolder, recipeTrackerFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The unknown-ingredients bindings under the "unknow" prefix.
                case "unknowfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, unknowIngrFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + unknowIngrFolderName;
                        return true;
                    }
                case "unknowcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, unknowIngrFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "unknowfailedms":
                    {
                        value = !folderUnknowInMs || !RX_ModSettings.HasModFolder(modFolder, unknowIngrFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The mod slot bindings.
                case "modslotfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSlotFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modSlotFolderName;
                        return true;
                    }
                case "modslotcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSlotFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "modslotfailedms":
                    {
                        value = !folderModSlotMs || !RX_ModSettings.HasModFolder(modFolder, modSlotFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The menu bindings.
                case "menufolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, menuFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + menuFolderName;
                        return true;
                    }
                case "menucheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, menuFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "menufailedms":
                    {
                        value = !folderMenuMs || !RX_ModSettings.HasModFolder(modFolder, menuFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The UI folder bindings use the "xui" prefix. Their check does not mention square
                // trader, since the conflict is reported only on the square trader side.
                case "xuifolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + alladexUIFolderName;
                        return true;
                    }
                case "xuicheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "xuifailedms":
                    {
                        value = !folderUIMs || !RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The HUD bindings.
                case "hudfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexHudFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + alladexHudFolderName;
                        return true;
                    }
                case "hudcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexHudFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "hudfailedms":
                    {
                        value = !folderHudMs || !RX_ModSettings.HasModFolder(modFolder, alladexHudFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The toolbelt folder lines ignore the rival variant and report only their own
                // directory.
                case "toolbelt12folder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + toolbelt12FolderName;
                        return true;
                    }
                // A two-way conflict version of the backpack status. For example, 12 absent with
                // 15 present gives GetModToolbeltExist, and both absent gives GetNotHaveMod.
                case "toolbelt12check":
                    {
                        bool isMissing = !RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName);
                        bool hasMod15 = RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName);

                        // An existing 12 slot folder shows GetHaveMod, even if a 15 slot folder
                        // also exists.
                        if (!isMissing)
                        {
                            value = RX_Localization.GetHaveMod;
                        }
                        if (isMissing && !hasMod15)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (isMissing && hasMod15)
                        {
                            value = RX_Localization.GetModToolbeltExist;
                        }
                        return true;
                    }
                case "toolbelt12failedms":
                    {
                        value = !folder12tMs || !RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                case "toolbelt15folder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + toolbelt15FolderName;
                        return true;
                    }
                // Mirror of toolbelt12check, with the 12 slot folder as the rival.
                case "toolbelt15check":
                    {
                        bool isMissing = !RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName);
                        bool hasMod12 = RX_ModSettings.HasModFolder(modFolder, toolbelt12FolderName);

                        if (!isMissing)
                        {
                            value = RX_Localization.GetHaveMod;
                        }
                        if (isMissing && !hasMod12)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (isMissing && hasMod12)
                        {
                            value = RX_Localization.GetModToolbeltExist;
                        }
                        return true;
                    }
                case "toolbelt15failedms":
                    {
                        value = !folder15tMs || !RX_ModSettings.HasModFolder(modFolder, toolbelt15FolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The square skill bindings, using the plain pattern.
                case "skillfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSquareSkillFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modSquareSkillFolderName;
                        return true;
                    }
                case "skillcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSquareSkillFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "skillfailedms":
                    {
                        value = !folderSquareSkillMs || !RX_ModSettings.HasModFolder(modFolder, modSquareSkillFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The square trader bindings use the "strader" prefix.
                case "straderfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSquareTraderFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modSquareTraderFolderName;
                        return true;
                    }
                // The same kind of three-way status, with the UI folder as the sole rival. For
                // example, square trader absent and UI present gives GetModGUIExist.
                case "stradercheck":
                    {
                        bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, modSquareTraderFolderName);
                        bool hasModGUI = RX_ModSettings.HasModFolder(modFolder, alladexUIFolderName);

                        if (hasModFolder)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        if (!hasModFolder && !hasModGUI)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (!hasModFolder && hasModGUI)
                        {
                            value = RX_Localization.GetModGUIExist;
                        }

                        return true;
                    }
                case "straderfailedms":
                    {
                        value = !folderSquareTraderMs || !RX_ModSettings.HasModFolder(modFolder, modSquareTraderFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The steel ammo bindings under the "steela" prefix.
                case "steelafolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSteelAmmoFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modSteelAmmoFolderName;
                        return true;
                    }
                case "steelacheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modSteelAmmoFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "steelafailedms":
                    {
                        value = !folderSteelAmmoMs || !RX_ModSettings.HasModFolder(modFolder, modSteelAmmoFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The trader-destructible bindings under the "tdestru" prefix.
                case "tdestrufolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modTraderDestFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modTraderDestFolderName;
                        return true;
                    }
                case "tdestrucheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modTraderDestFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "tdestrufailedms":
                    {
                        value = !folderTraderDestMs || !RX_ModSettings.HasModFolder(modFolder, modTraderDestFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The behemoth bindings.
                case "behemothfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modBehemothFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + modBehemothFolderName;
                        return true;
                    }
                case "behemothcheck":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, modBehemothFolderName) ? RX_Localization.GetNotHaveMod : RX_Localization.GetHaveMod;
                        return true;
                    }
                case "behemothfailedms":
                    {
                        value = !folderBehemothMs || !RX_ModSettings.HasModFolder(modFolder, modBehemothFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The green color folder line.
                case "greenfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + alladexGreenFolderName;
                        return true;
                    }
                // Three-way status against the dark folder. For example, green absent and dark
                // present gives GetModColorExist, and green present gives GetHaveMod regardless of
                // dark.
                case "greencheck":
                    {
                        bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName);
                        bool hasModDark = RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName);

                        if (hasModFolder)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        if (!hasModFolder && !hasModDark)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (!hasModFolder && hasModDark)
                        {
                            value = RX_Localization.GetModColorExist;
                        }
                        return true;
                    }
                case "greenfailedms":
                    {
                        value = !folderGreenMs || !RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }

                // The dark color folder line.
                case "darkfolder":
                    {
                        value = !RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName) ? RX_Localization.GetFolderName + RX_Localization.GetModNotExist : RX_Localization.GetFolderName + alladexDarkFolderName;
                        return true;
                    }
                // Mirror of greencheck, with the green folder as the rival.
                case "darkcheck":
                    {
                        bool hasModFolder = RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName);
                        bool hasModGreen = RX_ModSettings.HasModFolder(modFolder, alladexGreenFolderName);

                        if (hasModFolder)
                        {
                            value = RX_Localization.GetHaveMod;
                        }

                        if (!hasModFolder && !hasModGreen)
                        {
                            value = RX_Localization.GetNotHaveMod;
                        }

                        if (!hasModFolder && hasModGreen)
                        {
                            value = RX_Localization.GetModColorExist;
                        }
                        return true;
                    }
                case "darkfailedms":
                    {
                        value = !folderDarkMs || !RX_ModSettings.HasModFolder(modFolder, alladexDarkFolderName) ? "" : RX_Localization.GetModRemove;
                        return true;
                    }
            }
            // Any binding name not handled above falls through to the base controller, which lets
            // it resolve bindings this class does not define.
            return base.GetBindingValue(ref value, bindingName);
        }

        /// <summary>
        /// Each open refreshes the bindings, so the status reflects folders changed while the
        /// window was closed.
        /// </summary>
        public override void OnOpen()
        {
            base.OnOpen();
            // Points Escape at the main menu, so leaving with Escape lands in the same place as
            // the back button.
            windowGroup.openWindowOnEsc = XUiC_MainMenu.ID;
            RefreshBindings();
        }

        /// <summary>
        /// Clears every removal flag on close, so GetModRemove messages never carry over to the
        /// next time the window opens. The folders themselves stay as they are.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
            folder12tMs = false;
            folder15tMs = false;
            folderForgeMs = false;
            folderQueueMs = false;
            folderBack60Ms = false;
            folderBack80Ms = false;
            folderBack100Ms = false;
            folderEntityMs = false;
            folderQuestPMs = false;
            folderBloodMs = false;
            folderTrackerMs = false;

            folderUnknowInMs = false;
            folderModSlotMs = false;
            folderMenuMs = false;
            folderUIMs = false;
            folderHudMs = false;
            folderSquareSkillMs = false;
            folderSquareTraderMs = false;
            folderSteelAmmoMs = false;
            folderTraderDestMs = false;
            folderBehemothMs = false;
            folderGreenMs = false;
            folderDarkMs = false;
        }
    }
}
