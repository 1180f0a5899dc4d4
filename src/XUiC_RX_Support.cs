/*
 * Wires two buttons so that each opens an external web page in the system browser via
 * Application.OpenURL.
 */
using UnityEngine;
namespace GarnoRio
{
    public class XUiC_RX_Support : XUiController
    {
        private XUiC_SimpleButton btnLinktwo;
        private XUiC_SimpleButton btnLinkthree;

        public override void Init()
        {
            base.Init();
            btnLinktwo = GetChildById("btnLinktwo") as XUiC_SimpleButton;
            btnLinkthree = GetChildById("btnLinkthree") as XUiC_SimpleButton;
            // Both children must exist as XUiC_SimpleButton. If either is missing or of another
            // type, the `as` cast yields null and this subscription throws a null reference
            // exception.
            btnLinktwo.OnPressed += new XUiEvent_OnPressEventHandler(btnLinktwo_OnPressed);
            btnLinkthree.OnPressed += new XUiEvent_OnPressEventHandler(btnLinkthree_OnPressed);
        }
        private void btnLinktwo_OnPressed(XUiController _sender, int _mouseButton)
        {
            Application.OpenURL("https://community.example/invite");
        }
        private void btnLinkthree_OnPressed(XUiController _sender, int _mouseButton)
        {
            Application.OpenURL("https://donate.example/modmaker");
        }
    }
}
