/*
 * Postfixes on XUiC_ItemStack that set the hover icon scale from HoverIconGrow. OnHovered stores
 * the hover flag. If the tween starts from unit scale, it sets the tween's end to the grown scale;
 * otherwise it sets the start. ResetTweenScale sets the start to the grown scale whenever the
 * tween's current value is not unit scale.
 */
using HarmonyLib;
using GarnoRio.Source.RX_Path;

namespace GarnoRio.Source.RX_Path
{
    [HarmonyPatch(typeof(XUiC_ItemStack))]
    internal class AlladexXUI_ItemStack
    {
        [HarmonyPostfix]
        [HarmonyPatch(nameof(XUiC_ItemStack.OnHovered))]
        public static void OnHovered(XUiC_ItemStack __instance, bool _isOver, ref bool ___isOver, TweenScale ___tweenScale)
        {
            // The original method's hover state is overwritten with the argument, so later reads
            // see the newest hover.
            ___isOver = _isOver;
            if (___tweenScale != null && ___tweenScale.from == UnityEngine.Vector3.one)
            {
                ___tweenScale.to = UnityEngine.Vector3.one * __instance.HoverIconGrow;
            }
            else if (___tweenScale != null)
            {
                ___tweenScale.from = UnityEngine.Vector3.one * __instance.HoverIconGrow;
            }
        }
        [HarmonyPostfix]
        [HarmonyPatch(nameof(XUiC_ItemStack.ResetTweenScale))]
        public static void ResetTweenScale(XUiC_ItemStack __instance, TweenScale ___tweenScale)
        {
            if (___tweenScale != null && ___tweenScale.value != UnityEngine.Vector3.one)
            {
                ___tweenScale.from = UnityEngine.Vector3.one * __instance.HoverIconGrow;
            }
        }
    }
}
