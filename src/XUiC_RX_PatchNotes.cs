/*
 * Supplies two patch-notes bindings. patchnotesxml shows the first lines of the mod's
 * Config/PatchNotes.xml read as plain text, optionally passed through Localization. patchnotestxt
 * stacks the localization entries patch_1, patch_2 and so on. Layout attributes set how many lines
 * or entries to show and whether lines are localized, and both bindings are skipped while modXui
 * is null.
 */
using System;
using System.IO;
using System.Reflection;

namespace GarnoRio
{
   class XUiC_RX_PatchNotes : XUiController
   {
      public override void OnOpen()
      {
         base.OnOpen();
         base.RefreshBindings(false);
      }

      public override bool GetBindingValue(ref string value, string bindingName)
      {
         string name = bindingName;

         if (name == "patchnotesxml")
         {
            // With modXui null, the binding still returns true but leaves the value as passed in.
            if (modXui != null)
            {
               value = this.getPatchTextXml();
            }

            return true;
         }

         if (name == "patchnotestxt")
         {
            if (modXui != null)
            {
               value = this.getPatchTextTxt();
            }
            return true;

         }
         return base.GetBindingValue(ref value, bindingName);
      }

      public override bool ParseAttribute(string attribute, string value, XUiController parent)
      {
         if (attribute != null)
         {
            // textcountxml and textcounttxt carry counts as text and are parsed to integers only
            // when the bindings are built.
            switch (attribute)
            {
               case "textcountxml":
                  parseTextXml(value);
                  return true;

               case "textcounttxt":
                  parseTextTxt(value);
                  return true;

               case "localizationtext":
                  parseBoolXml(value);
                  return true;

               default:
                  return base.ParseAttribute(attribute, value, parent);
            }
         }

         return false;
      }

      private void parseBoolXml(string typevalor)
      {
         if (string.IsNullOrEmpty(typevalor))
         {
            return;
         }
         localbool = StringParsers.ParseBool(typevalor);
      }

      private void parseTextXml(string typevalor)
      {
         if (string.IsNullOrEmpty(typevalor))
         {
            return;
         }
         this.localtextxml = typevalor;
      }

      private string getPatchTextXml()
      {
         // When no count was set, five lines are taken.
         if (localtextxml == null || localtextxml == string.Empty)
         {
            localtextxml = 5.ToString();
            UnityEngine.Debug.Log(ModStrings.modpatchname + "Add the attribute 'textcountxml' and add your 'value' on numbers, The default value will be 5, for {patchnotesxml}");
         }

         string strfull = "";
         string patchname = "PatchNotes";
         string modFolder = ModManager.GetModForAssembly(Assembly.GetExecutingAssembly()).Path;
         // The path is Mods/<mod folder>/Config/PatchNotes.xml under the current working
         // directory; a missing file gives an empty string.
         string patchPath = Path.Combine(Environment.CurrentDirectory, "Mods", modFolder, "Config", patchname + ".xml");

         if (!File.Exists(patchPath))
         {
            return string.Empty;
         }
         int valuenumber;
         try
         {
            // Text that is not a number logs the FormatException and yields an empty string.
            valuenumber = Int32.Parse(localtextxml);
         }
         catch (FormatException ex)
         {
            UnityEngine.Debug.Log(ex);
            return string.Empty;
         }
         string patchtext = File.ReadAllText(patchPath);
         // The file is split on line feeds and read as plain lines, not parsed as XML.
         string[] lines = patchtext.Split(new char[] { '\n' });
         int totallines = lines.Length;

         // Example: 8 lines with a count of 5 gives the first five lines, each followed by a
         // newline, then "- and more.......". 3 lines with a count of 5 gives all three and no
         // suffix.
         var bol = totallines > valuenumber;

         if (bol)
         {
            totallines = valuenumber;
         }

         for (int i = 0; i < totallines; i++)
         {
            if (i <= lines.Length)
            {
               if (localbool)
               {
                  // Each line, without a trailing carriage return, is used as the localization key.
                  strfull += Localization.Get(lines[i].TrimEnd('\r'));
               }
               else
               {
                  strfull += lines[i];
               }
            }

            if (i < totallines)
            {
               strfull += "\n";
            }
         }
         if (bol)
         {
            strfull += ("- and more.......");
         }

         return strfull;
      }



      private void parseTextTxt(string typevalor)
      {
         if (string.IsNullOrEmpty(typevalor))
         {
            return;
         }
         this.localtexttxt = typevalor;
      }

      private string getPatchTextTxt()
      {
         if (localtexttxt == null || localtextxml == string.Empty)
         {
            localtexttxt = 5.ToString();
            UnityEngine.Debug.Log(ModStrings.modpatchname + "Add the attribute 'textcounttxt' and add your 'value' on numbers, The default value will be 5, for {patchnotestxt}");
         }

         string strfull = "";
         int number;
         try
         {
            number = Int32.Parse(localtexttxt);
         }
         catch (FormatException ex)
         {
            UnityEngine.Debug.Log(ex);
            return string.Empty;
         }

         // Example: a count of 3 yields Localization.Get of patch_1, patch_2 and patch_3, each
         // followed by a newline. A count of zero or less yields an empty string.
         for (int i = 1; i <= number; i++)
         {
            strfull += (Localization.Get("patch_" + i)) + "\n";
         }

         return strfull;
      }



      private string modXui = ModConditions.GetAllModLocations("GarnoRio");

      private string localtextxml;

      private string localtexttxt;

      private bool localbool;
   }
}
