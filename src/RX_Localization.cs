/*
 * Fetches a set of localized texts and exposes them through getters, most of which wrap the text
 * in color markup. Each text is looked up once, when the static fields are first initialized, so
 * later calls return that same text rather than querying Localization again. Some getters return
 * status lines, and others return labels that end in ": " so that a value can follow directly.
 */
using UnityEngine;

namespace GarnoRio
{
	class RX_Localization
	{
		private static readonly string notHaveMod = Localization.Get("xuiNotHaveMod", false);
        public static string GetNotHaveMod
        {
            get {
				return "[FFD200]"+notHaveMod+"[-]";
				}
        }
		private static readonly string youHaveMod = Localization.Get("xuiHaveMod", false);
        public static string GetHaveMod
        {
            get {
				return "[00FF91]"+youHaveMod+"[-]";
            }
        }	
		private static readonly string modfolderName = Localization.Get("xuiModFolderName", false);
        /// <summary>
        /// Returns a label ending in ": " so a folder name can be appended after it.
        /// </summary>
        public static string GetFolderName
        {
            get {
				return "[00DEFF]"+modfolderName+"[-]: ";
            }
        }			
		private static readonly string modDescription = Localization.Get("xuiDescriptionMod", false);
        /// <summary>
        /// Like GetFolderName, this returns a label for a description value to follow.
        /// </summary>
        public static string GetModDesc
        {
            get {
				return "[00DEFF]"+modDescription+"[-]: ";
            }
        }
		private static readonly string modRemove = Localization.Get("xuiRemoveModFailed", false);
        public static string GetModRemove
        {
            get {
				return "[FF0000]"+modRemove+"[-]";
            }
        }
		private static readonly string modNotExist = Localization.Get("xuiNotExist", false);
        /// <summary>
        /// Unlike most getters here, this returns the localized text without any color markup.
        /// </summary>
        public static string GetModNotExist
        {
            get {
				return modNotExist;
            }
        }
		private static readonly string modBackpackExist = Localization.Get("xuiBackpackExist", false);
        public static string GetModBackpackExist
        {
            get {
				return "[FFD200]"+ modBackpackExist +"[-]";
            }
        }		
		private static readonly string modToolbeltExist = Localization.Get("xuiToolbeltExist", false);
        public static string GetModToolbeltExist
        {
            get
            {
				return "[FFD200]" + modToolbeltExist + "[-]";
            }
        }		
		private static readonly string modColorExist = Localization.Get("xuiColorExist", false);
        public static string GetModColorExist
        {
            get
            {
				return "[FFD200]" + modColorExist + "[-]";
            }
        }			
		private static readonly string modGameUIExist = Localization.Get("xuiGameUiExist", false);
        /// <summary>
        /// Also returns plain text with no color markup.
        /// </summary>
        public static string GetModGUIExist
        {
            get
            {
				return modGameUIExist;
            }
        }
	}
}
