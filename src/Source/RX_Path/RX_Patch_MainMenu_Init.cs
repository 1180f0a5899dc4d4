/*
 * After the main menu initializes, finds the child "btnActiveMods" and attaches a handler. The
 * handler closes the sender's window group and opens the XUiC_RX_ActiveMods window. The button is
 * kept in a static field, which each Init call overwrites before adding the handler to the new
 * button.
 */
using HarmonyLib;
using JetBrains.Annotations;
using GarnoRio.Source.RX_Path;
using UnityEngine;

namespace GarnoRio.Source.RX_Path
{
    internal class RX_Patch_MainMenu_Init
    {
        [HarmonyPatch(typeof(XUiC_MainMenu))]
        internal class XUiC_MainMenu_Patch
        {

            public static XUiC_SimpleButton btnRXModsActive;

            [HarmonyPostfix]
            [HarmonyPatch(nameof(XUiC_MainMenu.Init))]
            public static void Init(XUiC_MainMenu __instance) // Debe ser Postfix
            {
                // If no child with that id exists, or it is not a simple button, the cast gives
                // null and no handler is attached.
                btnRXModsActive = __instance.GetChildById("btnActiveMods") as XUiC_SimpleButton;
                if(btnRXModsActive != null)
                {
                    btnRXModsActive.OnPressed += btnRXModsActive_OnPressed;
                }
                
            }

            private static void btnRXModsActive_OnPressed(XUiController _sender, int _mouseButton)
            {
                _sender.xui.playerUI.windowManager.Close(_sender.windowGroup.ID);
                _sender.xui.playerUI.windowManager.Open(XUiC_RX_ActiveMods.ID, true);
            }
        }
    }
}
