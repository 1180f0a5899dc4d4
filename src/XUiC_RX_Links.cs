/*
 * A link button whose target URL comes from the layout: the link attribute is stored during
 * parsing, and pressing the linkprivate child opens that URL with Application.OpenURL.
 */
using UnityEngine;

namespace GarnoRio
{
    class XUiC_RX_Links : XUiController
    {
        public override void Init()
        {
            base.Init();
            XUiC_SimpleButton btnLink = base.GetChildById("linkprivate") as XUiC_SimpleButton;
            if (btnLink != null)
            {
                btnLink.OnPressed += this.btnLink_OnPressed;
            }

        }

		public override void OnOpen()
		{
      
			base.OnOpen();
			base.RefreshBindings(false);
		}

		public override bool ParseAttribute(string attribute, string value, XUiController _parent)
		{
			// A null attribute name returns false without reaching the base parser.
			if (attribute != null)
			{
				if (attribute == "link")
				{
					this.parseLinks(value);
					return true;
				}
				return base.ParseAttribute(attribute, value, _parent);
			}
			return false;
		}

		private void parseLinks(string linksString)
		{
			// Empty or null values are ignored, so an earlier link stays in place.
			if (string.IsNullOrEmpty(linksString))
			{
				return;
			}
			this.linktext = linksString;
		}

		private string getLinkText()
		{
			// Without a link attribute, the button passes an empty string to OpenURL.
			if (this.linktext == null)
			{
				return string.Empty;
			}
			return this.linktext;
		}


		private void btnLink_OnPressed(XUiController _sender, int _mouseButton)
		{
			Application.OpenURL(this.getLinkText());
	
		}

		private string linktext;
    }
}
