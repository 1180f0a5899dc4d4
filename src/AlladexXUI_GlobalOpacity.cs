using HarmonyLib;
using GarnoRio.Source.RX_Path;
using System;
using UnityEngine;

namespace GarnoRio
{
    internal class AlladexXUI_GlobalOpacity
    {
        private static float GlobalOpacity()
        {
            float globalOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsUiTransparency);
            float min = 0.72f;
            float max = 1f;
            float num = max - min;
            float num2 = num * globalOpacity + min;
            if (num2 > 1f)
            {
                num2 = 1f;
            }
            return num2;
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
                XUi[] _WorldWindow = GameObject.FindObjectsOfType<XUi>();
                foreach (XUi item in _WorldWindow)
                {
                    item.BackgroundGlobalOpacity = GlobalOpacity();
                }
            }
        }
    }
}
