/*
 * Replaces the main menu controller and records its window group ID in XUiC_MainMenu.ID so other
 * windows can return to it. It adds buttons that swap this menu for the mod list or active mod
 * windows, and supplies a playername binding from the game preferences.
 */
using UnityEngine;

namespace GarnoRio
{
	internal class XUiC_RX_MainMenu : XUiC_MainMenu
	{
		private XUiC_SimpleButton btnRXMods;
		private XUiC_SimpleButton btnRXModsActive;
		
		public override void Init()
		{
			base.Init();
			// XUiC_RX_Mods uses this ID for its back button and Escape target, so this assignment
			// must run before those are used.
			XUiC_MainMenu.ID = base.WindowGroup.ID;

			btnRXMods = base.GetChildById("btnDownloadMods") as XUiC_SimpleButton;
			btnRXMods.OnPressed += new XUiEvent_OnPressEventHandler(btnRXMods_OnPressed);

			btnRXModsActive = base.GetChildById("btnActiveMods") as XUiC_SimpleButton;
			if (this.btnRXModsActive != null)
			{
				this.btnRXModsActive.OnPressed += this.btnRXModsActive_OnPressed;
			}
		}

		private void btnRXMods_OnPressed(XUiController _sender, int _mouseButton)
		{
			base.xui.playerUI.windowManager.Close(windowGroup.ID);
			// The target is looked up by XUiC_RX_Mods.ID, which holds an empty string until that
			// window's Init assigns it.
			base.xui.playerUI.windowManager.Open(XUiC_RX_Mods.ID, true, false, true);
		}

		private void btnRXModsActive_OnPressed(XUiController _sender, int _mouseButton)
		{
			base.xui.playerUI.windowManager.Close(windowGroup.ID);
			base.xui.playerUI.windowManager.Open(XUiC_RX_ActiveMods.ID, true, false, true);
		}

		public override bool GetBindingValue(ref string _value, string _bindingName)
		{
			if (_bindingName == "playername")
			{
				string playerName = GamePrefs.GetString(EnumGamePrefs.PlayerName);
				if (playerName != string.Empty)
				{
					_value = playerName;
				}
				else
				{
					_value = string.Empty;
				}

				return true;
			}
			return base.GetBindingValue(ref _value, _bindingName);
		}
	}
}
