/*
 * Finds mod files on disk, checks the loaded mod list against fixed names, and builds color-marked
 * text for in-game panels. The path helpers work in one of two ways: some scan every folder under
 * modsDirectory for a named file, others build one path from the working directory and the
 * executing mod's Path. Each returns the path when the file exists and null otherwise.
 * GetCraftArea and GetPrivateMods build a display string by appending localized or fixed text. All
 * members are static, and none of them keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
namespace GarnoRio
{
    class ModConditions
    {
        public static string modsDirectory
        {
            // Server builds look for the Mods folder two levels above the data folder, and every
            // other platform looks one level above it.
            get => Application.platform == RuntimePlatform.WindowsServer || Application.platform == RuntimePlatform.LinuxServer ? Application.dataPath + "/../../Mods" : Application.dataPath + "/../Mods";
        }
        public static string GetAllModLocations(string modName)
        {
            if (modName == null || modName == "")
            {
                return null;
            }
            // GetDirectories throws if modsDirectory does not exist, and each entry it returns
            // already begins with modsDirectory.
            string[] folders = Directory.GetDirectories(modsDirectory);
            foreach (string mod in folders)
            {
                // When a folder entry is a rooted path, Path.Combine drops the working directory
                // and "Mods" parts, so the file checked is that folder plus modName.dll. The first
                // folder holding the file wins, in the order GetDirectories lists them.
                string loc = Path.Combine(Environment.CurrentDirectory, "Mods", mod, modName + ".dll");
                if (File.Exists(loc))
                {
                    return loc;
                }
            }
            return null;
        }

        public static string GetModCreditsLocations(string modName)  //CreditsBase
        {
            if (modName == null || modName == "")
            {
                return null;
            }
			// Path comes from the mod that owns this assembly, giving
			// workingDirectory/Mods/<Path>/Config/<modName>.xml. If that file is missing, a
			// message is logged and null is returned.
			Mod executingMod = ModManager.GetModForAssembly(Assembly.GetExecutingAssembly());
			string modPath = executingMod.Path;
            string loc = Path.Combine(new string[]{Environment.CurrentDirectory, "Mods", modPath, "Config", modName + ".xml"});
            if (File.Exists(loc))
            {
                return loc;
            }
            Debug.Log("Nose encontro el xml el la direccion..");
            return null;
        }
        public static string GetModTipsLocations(string modName) //TipsText
        {
            if (modName == null || modName == "")
            {
                return null;
            }
			Mod executingMod = ModManager.GetModForAssembly(Assembly.GetExecutingAssembly());
			string modPath = executingMod.Path;
            // Unlike the other lookups, this path ignores the mod folder and points at Data/Config
            // under the working directory.
            string loc = Path.Combine(Environment.CurrentDirectory, "Data", "Config", modName + ".xml");
            if (File.Exists(loc))
            {
                return loc;
            }
            Debug.Log("Nose encontro el xml el la direccion..");
            return null;
        }
		public static string GetCraftArea(string text, List<string> crafting)
		{
			// Example: text "T" with crafting ["a", ""] gives T, a new line, the colored area
			// label and ": ", then the localized "a", then ", ", then the lookup for the empty key
			// followed by the localized Backpack text. An empty list returns text unchanged.
			for(int j = 0; j < crafting.Count; j++)
			{
				if(crafting.Count > 0 && j == 0)
				{
					text = string.Format("{0}\n[00DEFF]{1}[-]: {2}", text, Localization.Get("YEAreaName", false), "");
				}
                text += Localization.Get(crafting[j], false);
                // An empty entry gets the localized Backpack text appended after its own lookup.
                if (crafting[j] == "")
                {
                    text += Localization.Get("Backpack", false);
                }
				// A comma separates entries, but none follows the last one.
				if (crafting.Count > 1 && j < crafting.Count - 1)
				{
					text += ", ";
				}
			}
			return text;
		}
		public static string PatchNotesView(string path)
		{
            if(path == null || path == ""){
                return null;
            }
			string[] folders = Directory.GetDirectories(modsDirectory);
			foreach(string mod in folders)
			{
				// Does the same scan as GetAllModLocations, but looks for path.xml inside each
				// folder's Config subfolder.
				string loc = Path.Combine(Environment.CurrentDirectory, "Mods", mod,"Config", path + ".xml");
				if(File.Exists(loc))
				{
					return loc;
				}
			}
			return null;
		}
        public static string GetModPatchLocation(string modName) //Patch
        {
            if (modName == null || modName == "")
            {
                return null;
            }
			Mod executingMod = ModManager.GetModForAssembly(Assembly.GetExecutingAssembly());
			string modPath = executingMod.Path;
            // Resolves the same way as GetModCreditsLocations, logging and returning null when the
            // file is missing.
            string loc = Path.Combine(new string[]{Environment.CurrentDirectory, "Mods", modPath, "Config", modName + ".xml"});
            if (File.Exists(loc))
            {
                return loc;
            }
            Debug.Log("Nose encontro el xml el la direccion..");
            return null;
        }
        //Language Text
        public static string ParseLocalText(string localtext, string[] lines, char separator){
            if (string.IsNullOrEmpty(localtext))
            {
                return "";
            }
            lines = localtext.Split(separator);
            return "";
        }

        //returns the first loaded mod that is not compatible
        public static string GetIncompatibleMod()
        {
            List <Mod> mods = ModManager.GetLoadedMods();
            foreach (Mod mod in mods)
            {

                // Patch mods with the AlladexZPatch_ prefix also count here, although
                // GetPrivateMods skips them. Null is returned only when every loaded mod has one
                // of these two names.
                if (mod.Name != "0-DCore" && mod.Name != "0-AlladexXUI_Stable")
                {
                    Debug.LogError("The mod ['" + mod.Name + "'] is not compatible - the letters will be blurry");
                    return mod.Name;
                }
            }
            return null;
        }

        // find mods not compatible and loaded
        public static string GetPrivateMods()
        {

            // The heading and the label pieces below are joined with color markup, where [-]
            // closes the most recently opened color.
            string list = "[FFC000]IF YOU FIND SOME NOT COMPATIBLE TESTED MODS[-]\n\n";
            string MessageGoodMod = "[2BFF00]MESSAJE[-]: The mod ['";
            string MessageGoodModEnd = "'] it has to be the last.";
            string ModNoComp = "'] is not compatible";
            string modFolderName = "\n[32E6FF] FOLDER NAME[-]: [FFFFFF]";
            string ModWarning = "[FA004C]* WARNING[-]: The mod ['";
            string ModError = "[FF0000]* ERROR[-]: The mod ['";
            string modAutor = "\n[32E6FF] AUTOR[-]: [E8FF67]";
            string modDesc = "\n[32E6FF] DESCRIPTION[-]: [E8FF67]";
            string modSeparte = "\n=====================================";

            foreach (Mod mod in ModManager.GetLoadedMods())
            {
                // Mods with the two core names or the AlladexZPatch_ prefix are left out of the
                // report.
                if (mod.Name != "0-DCore" && mod.Name != "0-AlladexXUI_Stable" && !mod.Name.StartsWith("AlladexZPatch_"))
                {
                    if (mod.FolderName == "0-Quartz" || mod.Name == "Quartz")
                    {
                            // Each appended entry is the separator line, a new line, then the
                            // message with the mod's name, folder, author and description.
                            list = string.Format("{0}{1}\n{2}", list, modSeparte, ModError + "[FF7200]" + mod.Name + "[-]" + ModNoComp + modFolderName + mod.FolderName + "[-]" + modAutor + mod.Author + "[-]" + modDesc + mod.Description + "[-]");
                    }
                    if (mod.Name == "CraftFromContainers")
                    {   
                            list = string.Format("{0}{1}\n{2}", list, modSeparte, ModError + "[FF7200]" + mod.Name + "[-]" + ModNoComp + modFolderName + mod.FolderName + "[-]" + modAutor + mod.Author + "[-]" + modDesc + mod.Description + "[-]");
                    }
                    // These two names get a note that the mod has to load last, instead of an
                    // error.
                    if (mod.Name == "ZZZZ_PoiPreviewRequirement" || mod.Name == "ZZZAlladex_QuestPoiPreview")
                    {
                        list = string.Format("{0}{1}\n{2}", list, modSeparte, MessageGoodMod + "[FF7200]" + mod.Name + "[-]" + MessageGoodModEnd + modFolderName + mod.FolderName + "[-]" + modAutor + mod.Author + "[-]" + modDesc + mod.Description + "[-]");
                    }  
					// A mod gets the WARNING entry only when neither its folder name nor its mod
					// name is one of the names listed here.
					if(mod.FolderName != "0-Quartz" && mod.FolderName != "CraftFromContainers" && mod.FolderName != "ZZZZ_PoiPreviewRequirement" && mod.Name != "Quartz" && mod.Name != "CraftFromContainers" && mod.Name != "ZZZZ_PoiPreviewRequirement" && mod.Name != "ZZZAlladex_QuestPoiPreview")
                        list = string.Format("{0}{1}\n{2}", list, modSeparte, ModWarning + "[FF7200]" + mod.Name + "[-]" + ModNoComp + modFolderName + mod.FolderName + "[-]" + modAutor + mod.Author + "[-]" + modDesc + mod.Description + "[-]");                
                }
            }
            // With no qualifying mods, the result is just the heading.
            return list;
        }
    }
}
