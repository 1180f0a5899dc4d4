/*
 * Adds three buttons to the in-game menu, each opening a fixed web page in the system browser
 * through Application.OpenURL. Buttons missing from the layout are skipped when Init attaches
 * handlers.
 */
using UnityEngine;

namespace GarnoRio
{
   class XUiC_RX_InGameMenuWindow : XUiC_InGameMenuWindow
   {
      public override void Init()
      {
         base.Init();

			// Each lookup is cast with as, so an absent or differently typed child leaves the
			// field null and no handler is attached.
			btnLinktwo = base.GetChildById("btnLinktwo") as XUiC_SimpleButton;
			if (btnLinktwo != null)
			{
				btnLinktwo.OnPressed += btnLinktwo_OnPressed;
			}
			btnLinkthree = this.GetChildById("btnLinkthree") as XUiC_SimpleButton;
			if (this.btnLinkthree != null)
			{
				this.btnLinkthree.OnPressed += this.btnLinkthree_OnPressed;
			}

			btnLinkfour = base.GetChildById("btnLinkfour") as XUiC_SimpleButton;
			if (btnLinkfour != null)
			{
				btnLinkfour.OnPressed += btnLinkfour_OnPressed;
			}
		}

		private void btnLinktwo_OnPressed(XUiController _sender, int _mouseButton)
		{
			// Opens a community chat invite; btnLinkfour opens a separate support invite on the
			// same service.
			Application.OpenURL("https://chat.example/invite/community");
		}
		
		private void btnLinkthree_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL("https://donate.example/modder");
		}

		private void btnLinkfour_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL("https://chat.example/invite/support");
		}

		public override void OnOpen()
		{
			base.OnOpen();
			base.RefreshBindings(false);
		}

		private XUiC_SimpleButton btnLinktwo;
		private XUiC_SimpleButton btnLinkthree;
		private XUiC_SimpleButton btnLinkfour;

	}
}
