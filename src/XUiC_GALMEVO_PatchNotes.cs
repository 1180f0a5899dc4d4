/*
 * Builds a colored patch-notes string from an XML file for the patchnotesxml binding. Layout
 * attributes choose the file (file) and whether entries may be replaced by localized text
 * (find_localization). GetFile resolves the path and PatchNotesValue walks the document. OnOpen
 * refreshes the bindings, so the text is rebuilt each time the window opens.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

namespace GarnoRio
{
   class XUiC_GALMEVO_PatchNotes : XUiController
   {
      public override void OnOpen()
      {
         base.OnOpen();
         base.RefreshBindings(false);
      }

      public override bool GetBindingValue(ref string _value, string _bindingName)
      {
         if (_bindingName == "patchnotesxml")
         {
            _value = PatchNotesValue();
            return true;
         }

         return base.GetBindingValue(ref _value, _bindingName);

      }

      public override bool ParseAttribute(string _name, string _value, XUiController _parent)
      {
         if (_name == "file")
         {
            file = _value;
            return true;
         }
         if(_name == "find_localization")
         {
            findLocalization = StringParsers.ParseBool(_value);
            return true;
         }
         return base.ParseAttribute(_name, _value, _parent);
      }
      private string GetFile()
      {

         // Without a file attribute the path comes from ModConditions.PatchNotesView("PatchNote");
         // if that returns null, the method falls through to the warning and returns null.
         if (file == null)
         {
            string path = ModConditions.PatchNotesView("PatchNote");

            if (path != null)
            {
               Debug.LogWarning("encontrado");
               return path;
            }
           

         }

         if (file != null)
         {
            string path = ModManager.PatchModPathString(file);
            if (path != null)
            {
               return path;
            }
         }
         Debug.LogWarning("archivo perio");
         return null;
      }

      public string PatchNotesValue()
      {
         string path = GetFile();
         string text = string.Empty;

         // A null path gives an empty string, so the panel shows nothing and no document is
         // loaded.
         if (path == null)
         {
            return text;
         }
      
            XDocument xml = XDocument.Load(path);
            IEnumerable<XElement> elements = xml.Root.Elements();
            foreach (XElement section in elements)
            {
               // Example: <notes><s value="1.2"><l value="Fixed X"/></s></notes> yields
               // "[FFF200]1.2[-]\nFixed X\n", with the section header wrapped in NGUI color markup
               // and each child on its own line.
               text = text + "[FFF200]" + section.GetAttribute("value") + "[-]\n";

               foreach (XElement line in section.Elements())
               {
                  if (!findLocalization)
                  {
                     text = text + line.GetAttribute("value") + "\n";
                  }
                  else
                  {
                     // A child's localization key is used only when find_localization is true and
                     // the key exists; otherwise its value attribute is shown.
                     if (Localization.Exists(line.GetAttribute("localization")))
                     {
                        text = text + Localization.Get(line.GetAttribute("localization")) + "\n";

                     }
                     else
                     {
                        text = text + line.GetAttribute("value") + "\n";

                     }
                  }

               }
            }

         
         return text;
      }

      private string file;

      private bool findLocalization = false;
   }
}
