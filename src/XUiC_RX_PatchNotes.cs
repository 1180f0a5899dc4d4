/*
 * Supplies two patch-notes bindings. patchnotesxml shows the first lines of the mod's
 * Config/PatchNotes.xml read as plain text, optionally passed through Localization. patchnotestxt
 * stacks the localization entries patch_1, patch_2 and so on. Layout attributes set how many lines
 * or entries to show and whether lines are localized, and both bindings are skipped while modLocation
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
         if (bindingName == "patchnotesxml")
         {
            // With modLocation null, the binding still returns true but leaves the value as passed in.
            if (modLocation != null)
            {
               value = this.getPatchTextXml();
            }

            return true;
         }

         if (bindingName == "patchnotestxt")
         {
            if (modLocation != null)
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
                  parseLocalizationText(value);
                  return true;

               default:
                  return base.ParseAttribute(attribute, value, parent);
            }
         }

         return false;
      }

      private void parseLocalizationText(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return;
         }
         localizeLines = StringParsers.ParseBool(text);
      }

      private void parseTextXml(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return;
         }
         this.textCountXml = text;
      }

      private string getPatchTextXml()
      {
         // When no count was set, five lines are taken.
         if (textCountXml == null || textCountXml == string.Empty)
         {
            textCountXml = "5";
            UnityEngine.Debug.Log(ModStrings.modpatchname + "Add the attribute 'textcountxml' and add your 'value' on numbers, The default value will be 5, for {patchnotesxml}");
         }

         string result = "";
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
            valuenumber = Int32.Parse(textCountXml);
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
         bool hasMore = totallines > valuenumber;

         if (hasMore)
         {
            totallines = valuenumber;
         }

         for (int i = 0; i < totallines; i++)
         {
            if (i <= lines.Length)
            {
               if (localizeLines)
               {
                  // Each line, without a trailing carriage return, is used as the localization key.
                  result += Localization.Get(lines[i].TrimEnd('\r'));
               }
               else
               {
                  result += lines[i];
               }
            }

            if (i < totallines)
            {
               result += "\n";
            }
         }
         if (hasMore)
         {
            result += "- and more.......";
         }

         return result;
      }



      private void parseTextTxt(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return;
         }
         this.textCountTxt = text;
      }

      private string getPatchTextTxt()
      {
         if (textCountTxt == null || textCountXml == string.Empty)
         {
            textCountTxt = "5";
            UnityEngine.Debug.Log(ModStrings.modpatchname + "Add the attribute 'textcounttxt' and add your 'value' on numbers, The default value will be 5, for {patchnotestxt}");
         }

         string result = "";
         int number;
         try
         {
            number = Int32.Parse(textCountTxt);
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
            result += Localization.Get("patch_" + i) + "\n";
         }

         return result;
      }



      private string modLocation = ModConditions.GetAllModLocations("GarnoRio");

      private string textCountXml;

      private string textCountTxt;

      private bool localizeLines;
   }
}
