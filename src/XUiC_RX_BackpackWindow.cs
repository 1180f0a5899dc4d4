/*
 * Extends the backpack window with a currencyweight binding that shows the player's carry value
 * over the maximum. The binding is refreshed whenever the inventory currency changes while the
 * window is open.
 */
using UnityEngine;

namespace GarnoRio
{
    class XUiC_RX_BackpackWindow : XUiC_BackpackWindow
    {
		

        public override bool GetBindingValue(ref string value, string bindingName)
		{
			if(bindingName == "currencyweight")
            {
				value = "0";
				if(localPlayer != null)
                {
					// Reads two buff custom variables that default to 0, so 45 and 120 give
					// "45/120". With no player yet, the text stays "0".
					value = localPlayer.Buffs.GetCustomVar("$buffCarryDisplayPerc", 0f) + "/" + localPlayer.Buffs.GetCustomVar("MaxEncumbrance", 0f);



				}
                return true;
            }

			return base.GetBindingValue(ref value, bindingName);
        }

		public override void OnOpen()
		{
			base.OnOpen();
			if (this.localPlayer == null)
			{
				this.localPlayer = this.xui.playerUI.entityPlayer;
			}
			this.xui.PlayerInventory.RefreshCurrency();
			this.xui.PlayerInventory.OnCurrencyChanged += this.PlayerInventory_OnCurrencyChanged;
			this.RefreshBindings(false);
		}


		public override void OnClose()
		{
			base.OnClose();
			if (this.xui != null && this.xui.PlayerInventory != null)
			{
				// Unsubscribing pairs with the subscription in OnOpen, so repeated openings do not
				// stack handlers.
				this.xui.PlayerInventory.OnCurrencyChanged -= this.PlayerInventory_OnCurrencyChanged;
			}
		}

		public void PlayerInventory_OnCurrencyChanged()
		{
			base.RefreshBindings(false);
		}
	}
}
