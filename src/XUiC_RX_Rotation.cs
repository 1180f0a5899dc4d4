/*
 * Spins two sprites continuously in opposite directions. Init finds the left and right sprites by
 * child id, and Update advances a separate angle for each one every frame, then applies that angle
 * as a z rotation.
 */
using UnityEngine;
namespace GarnoRio
{
    class XUiC_RX_Rotation : XUiController
    {
        float rotation = 25f;
        float rotation2 = 25f;
        float Angle;
        XUiV_Sprite sprite;
        XUiV_Sprite sprite2;
		public override void Init()
		{
			base.Init();
            // The right sprite is looked up only if the left one exists, so a missing left child
            // leaves both unset.
            XUiController spriteRotationOne = GetChildById("spriteLeft");
            XUiController spriteRotationTwo = GetChildById("spriteRight");
            if (spriteRotationOne != null)
            {
                sprite = spriteRotationOne.ViewComponent as XUiV_Sprite;
                if (spriteRotationTwo == null)
                {
                    return;
                }
                sprite2 = spriteRotationTwo.ViewComponent as XUiV_Sprite;
            }
		}
        public override void Update(float _dt)
        {
            base.Update(_dt);
            if (this.sprite != null)
            {
                // The angle drops by 25 degrees per second. Example: rotation 25 with _dt 2 gives
                // 25 - 50 = -25, and % 360 keeps the negative sign, so 360 is added to make 335.
                Angle = _dt * -25f;
                rotation = (rotation + Angle) % 360f;
                if (rotation < 0f)
                    rotation += 360f;
                // The left sprite uses the negated angle and the right sprite uses it as is, so
                // the two turn opposite ways.
                this.sprite.UiTransform.localEulerAngles = new Vector3(0f, 0f, -rotation);
            }
            if (this.sprite2 != null)
            {
                Angle = _dt * -25f;
                rotation2 = (rotation2 + Angle) % 360f;
                if (rotation2 < 0f)
                    rotation2 += 360f;
                this.sprite2.UiTransform.localEulerAngles = new Vector3(0f, 0f, rotation2);
            }
        }
    }
}
