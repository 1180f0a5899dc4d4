/*
 * Maps the UI transparency option onto a background opacity between 0.72 and 1. The value is
 * pushed into each XUi when it initializes, and again into every active XUi after the video
 * options are applied, so a changed setting shows without reloading the UI.
 */
using HarmonyLib;
using GarnoRio.Source.RX_Path;
using System;
using UnityEngine;

namespace GarnoRio
{
    internal class AlladexXUI_GlobalOpacity
    {
        /// <summary>
        /// Linear map from the option value to opacity: 0 gives 0.72, 0.5 gives 0.86 (0.28 * 0.5 +
        /// 0.72) and 1 gives 1. Results above 1 are clamped to 1.
        /// </summary>
        private static float GlobalOpacity()
        {
            float globalOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsUiTransparency);
            float min = 0.72f;
            float max = 1f;
            float range = max - min;
            float opacity = range * globalOpacity + min;
            if (opacity > 1f)
            {
                opacity = 1f;
            }
            return opacity;
        }
        [HarmonyPatch(typeof(XUi), "Init")]
        [HarmonyPatch(new Type[] { typeof(int) })]
        public class Init
        {
            private static void Postfix(XUi __instance)
            {

                __instance.BackgroundGlobalOpacity = GlobalOpacity();
            }
        }
        [HarmonyPatch(typeof(XUiC_OptionsVideo), "applyChanges")]
        public class ApplyChanges
        {
            private static void Postfix(XUiC_OptionsVideo __instance)
            {
                XUi[] xuis = GameObject.FindObjectsOfType<XUi>();
                foreach (XUi item in xuis)
                {
                    item.BackgroundGlobalOpacity = GlobalOpacity();
                }
            }
        }
    }
}
