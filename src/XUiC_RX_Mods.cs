/*
 * Runs a window listing companion mods. Each link button opens the URL written as its own label
 * text, a back button and the Escape key return to the main menu, and two bindings report
 * incompatible and private mods. Init records the window group ID in a static field so the main
 * menu can open this window, and attaches handlers only to buttons the layout contains. The modLocation
 * field is filled once at construction from ModConditions and gates both bindings.
 */
using UnityEngine;

namespace GarnoRio
{
	class XUiC_RX_Mods : XUiController
	{
		/// <summary>
		/// Empty until Init runs; XUiC_RX_MainMenu opens this window through it.
		/// </summary>
		public static string ID = "";
		/// <summary>
		/// Evaluated in the field initializer, so the mod location is looked up once per controller
		/// instance. A null result leaves both bindings untouched.
		/// </summary>
		private string modLocation = ModConditions.GetAllModLocations("GarnoRio");
		private XUiC_SimpleButton btnLinkForge;
		private XUiC_SimpleButton btnLinkQueue;
		private XUiC_SimpleButton btnLinkToolbelt12;
		private XUiC_SimpleButton btnLinkToolbelt15;
		private XUiC_SimpleButton btnLinkBackpack60;
		private XUiC_SimpleButton btnLinkBackpack80;
		private XUiC_SimpleButton btnLinkBackpack100;
		private XUiC_SimpleButton btnLinkEntity;
		private XUiC_SimpleButton btnLinkFailedMods;
		private XUiC_SimpleButton btnLinkPoi;
		private XUiC_SimpleButton btnLinkTime;
		private XUiC_SimpleButton btnLinkRecipeTracker;
		private XUiC_SimpleButton btnLinkModSlotLevel;
		private XUiC_SimpleButton btnLinkUnknownIngredients;

		public override void Init()
		{
			base.Init();
			// Stores this window group's ID for the main menu buttons; each later Init call
			// overwrites it.
			ID = base.WindowGroup.ID;


			// Each lookup below uses the child ID from the layout; a missing child leaves its
			// field null, and only that button loses its handler.
			btnLinkPoi = base.GetChildById("linkprefabpreview") as XUiC_SimpleButton;
			if (this.btnLinkPoi != null)
			{
				this.btnLinkPoi.OnPressed += this.btnLinkPoi_OnPressed;
			}


			btnLinkForge = base.GetChildById("linkforge") as XUiC_SimpleButton;
			if (this.btnLinkForge != null)
			{
				this.btnLinkForge.OnPressed += this.btnLinkForge_OnPressed;
			}


			btnLinkQueue = base.GetChildById("linkqueue") as XUiC_SimpleButton;
			if (this.btnLinkQueue != null)
			{
				this.btnLinkQueue.OnPressed += this.btnLinkQueue_OnPressed;
			}


			btnLinkToolbelt12 = base.GetChildById("linktoolbelt12") as XUiC_SimpleButton;
			if (this.btnLinkToolbelt12 != null)
			{
				this.btnLinkToolbelt12.OnPressed += this.btnLinkToolbelt12_OnPressed;
			}


			btnLinkToolbelt15 = base.GetChildById("linktoolbelt15") as XUiC_SimpleButton;
			if (this.btnLinkToolbelt15 != null)
			{
				this.btnLinkToolbelt15.OnPressed += this.btnLinkToolbelt15_OnPressed;
			}


			btnLinkBackpack60 = base.GetChildById("linkbackpack60") as XUiC_SimpleButton;
			if (this.btnLinkBackpack60 != null)
			{
				this.btnLinkBackpack60.OnPressed += this.btnLinkBackpack60_OnPressed;
			}


			btnLinkBackpack80 = base.GetChildById("linkbackpack80") as XUiC_SimpleButton;
			if (this.btnLinkBackpack80 != null)
			{
				this.btnLinkBackpack80.OnPressed += this.btnLinkBackpack80_OnPressed;
			}


			btnLinkBackpack100 = base.GetChildById("linkbackpack100") as XUiC_SimpleButton;
			if (this.btnLinkBackpack100 != null)
			{
				this.btnLinkBackpack100.OnPressed += this.btnLinkBackpack100_OnPressed;
			}

			btnLinkFailedMods = base.GetChildById("btnLinkFailedMods") as XUiC_SimpleButton;
			// This button's handler opens a fixed support invite instead of reading its label.
			if (this.btnLinkFailedMods != null)
			{
				btnLinkFailedMods.OnPressed += btnLinkFailedMods_OnPressed;
			}



			btnLinkEntity = base.GetChildById("linkentity") as XUiC_SimpleButton;
			if (this.btnLinkEntity != null)
			{
				this.btnLinkEntity.OnPressed += this.btnLinkEntity_OnPressed;
			}


			btnLinkTime = base.GetChildById("linktime") as XUiC_SimpleButton;
			if (this.btnLinkTime != null)
			{
				this.btnLinkTime.OnPressed += this.btnLinkTime_OnPressed;
			}

			btnLinkRecipeTracker = this.GetChildById("linkrecipetracker") as XUiC_SimpleButton;
			if (this.btnLinkRecipeTracker != null)
			{
				this.btnLinkRecipeTracker.OnPressed += this.btnLinkRecipeTracker_OnPressed;
			}

			btnLinkModSlotLevel = this.GetChildById("linkmodslots") as XUiC_SimpleButton;
			if (this.btnLinkModSlotLevel != null)
			{
				this.btnLinkModSlotLevel.OnPressed += this.btnLinkModSlotLevel_OnPressed;
			}

			btnLinkUnknownIngredients = this.GetChildById("linkunknowingredients") as XUiC_SimpleButton;
			if (this.btnLinkUnknownIngredients != null)
			{
				this.btnLinkUnknownIngredients.OnPressed += this.btnLinkUnknownIngredients_OnPressed;
			}



			// The back button is kept only as a local, since its handler needs nothing from it.
			XUiC_SimpleButton btnBack = base.GetChildById("btnBack") as XUiC_SimpleButton;
			if (btnBack != null)
			{
				btnBack.OnPressed += this.BtnBack_OnPressed;
			}
		}

		// Call back.
		private void BtnBack_OnPressed(XUiController _sender, int _mouseButton)
		{
			// Closes this group first, then opens the window whose ID XUiC_RX_MainMenu stored in
			// XUiC_MainMenu.ID.
			base.xui.playerUI.windowManager.Close(windowGroup.ID);
			base.xui.playerUI.windowManager.Open(XUiC_MainMenu.ID, true, false, true);
		}

		private void btnLinkPoi_OnPressed(XUiController _sender, int _mouseButton)
		{
			// The button's label text is used as the URL, so the layout must set each link
			// button's caption to a full address. The other label-driven handlers below work the
			// same way.
			Application.OpenURL(btnLinkPoi.Label.text);
		}
		private void btnLinkForge_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkForge.Label.text);
		}
		private void btnLinkQueue_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkQueue.Label.text);
		}
		private void btnLinkToolbelt12_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkToolbelt12.Label.text);
		}
		private void btnLinkToolbelt15_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkToolbelt15.Label.text);
		}
		private void btnLinkBackpack60_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkBackpack60.Label.text);
		}
		private void btnLinkBackpack80_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkBackpack80.Label.text);
		}
		private void btnLinkBackpack100_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkBackpack100.Label.text);
		}
		private void btnLinkEntity_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkEntity.Label.text);
		}
		private void btnLinkFailedMods_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL("https://chat.example/invite/support");
		}
		private void btnLinkTime_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkTime.Label.text);
		}
		private void btnLinkRecipeTracker_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkRecipeTracker.Label.text);
		}
		private void btnLinkModSlotLevel_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkModSlotLevel.Label.text);
		}
		private void btnLinkUnknownIngredients_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(btnLinkUnknownIngredients.Label.text);
		}

		public override void OnOpen()
		{
			base.OnOpen();
			// Points the Escape target at the main menu group recorded in XUiC_MainMenu.ID,
			// matching the back button.
			windowGroup.openWindowOnEsc = XUiC_MainMenu.ID;
			base.RefreshBindings(false);
		}

		public override bool GetBindingValue(ref string value, string bindingName)
		{
			if (bindingName == "califigmod")
			{
				// When modLocation is null, the binding returns true with the value unchanged.
				// Otherwise it shows the incompatible-mod text, logging an error, or an empty
				// string when ModConditions reports none.
				if (modLocation != null)
				{
					if (ModConditions.GetIncompatibleMod() != null)
					{

						Debug.LogError("mods erroneo");
						value = ModConditions.GetIncompatibleMod();
					}
					else
					{
						value = string.Empty;
					}
				}


				return true;
			}

			if (bindingName == "modWarning")
			{
				if (modLocation != null)
				{
					// Shows whatever ModConditions.GetPrivateMods returns; with modLocation null, the
					// value is left as passed in.
					value = ModConditions.GetPrivateMods();
				}

				return true;
			}



			return base.GetBindingValue(ref value, bindingName);
		}
	}
}
