/*
 * Stores two boolean options, SkipNews and ChangeMusic, as elements with a value attribute in an
 * XML file inside the mod folder. StartModInstance reads every element into a name-to-text
 * dictionary, and GetValuesInstance turns the two keys into the static SkipNews and MenuMusic
 * flags. SetValue rewrites one element in the file but does not update the dictionary, so
 * StartModInstance must run again before the flags change. CreateXml writes the default file with
 * both options set to false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using UnityEngine;

namespace GarnoRio
{
    internal class RX_Settings
    {
        public static bool SkipNews = false;
        public static bool MenuMusic = false;
        /// <summary>
        /// The path is fixed to this folder name under the legacy mods path. It is not taken from
        /// the Mod instance.
        /// </summary>
        private static string path = ModManager.ModsBasePathLegacy + "/XAlladexXUI_Stable/XSettings.xml";
        private static Dictionary<string, string> _ModValues = new Dictionary<string, string>();
        /// <summary>
        /// Overwrites any file already at the path with a Config root holding the two default
        /// entries, both false.
        /// </summary>
        private static void CreateXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement root = xmlDocument.CreateElement("Config");
            xmlDocument.AppendChild(root);
            root.AppendChild(RX_ModSettings.XmlElement(xmlDocument, "SkipNews", "value", "false"));
            root.AppendChild(RX_ModSettings.XmlElement(xmlDocument, "ChangeMusic", "value", "false"));
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.IndentChars = "\t";
            using (XmlWriter writer = XmlWriter.Create(path, xmlWriterSettings))
            {
                xmlDocument.Save(writer);
            }
        }
        /// <summary>
        /// Creates the file if it is missing and recreates it if it fails to parse, which discards
        /// any stored values. Only the first element whose name equals key is changed. An unknown
        /// key leaves the content unchanged, but the file is still rewritten. The value is
        /// lowercased, so "True" is saved as "true". Any failure is logged, not thrown.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            try
            {
                if (!SdFile.Exists(path))
                {
                    CreateXml();
                }
                if (SdFile.Exists(path))
                {
                    XDocument _XMLData = new XDocument();
                    try
                    {
                        _XMLData = XDocument.Load(path);
                    }
                    catch
                    {
                        CreateXml();
                        _XMLData = XDocument.Load(path);
                    }
                    IEnumerable<XElement> elements = _XMLData.Root.Elements();
                    foreach (XElement item in elements)
                    {
                        if (item.Name == key)
                        {
                            item.SetAttributeValue("value", value.ToLower());
                            break;
                        }
                    }
                    XmlWriterSettings _Settings = new XmlWriterSettings();
                    _Settings.Indent = true;
                    _Settings.IndentChars = "\t";
                    _Settings.OmitXmlDeclaration = true;
                    using (XmlWriter writer = XmlWriter.Create(path, _Settings))
                    {
                        _XMLData.Save(writer);
                    }
                }
            }
            catch
            {
                Debug.LogWarning("No se pudo parchar: " + value);
            }
        }
        /// <summary>
        /// The dictionary is cleared only when the file exists. If the file is missing, the flags
        /// come from whatever the dictionary already held. Duplicate element names make Add throw,
        /// and the catch then resets both flags to false.
        /// </summary>
        public static void StartModInstance()
        {
            try
            {
                if (SdFile.Exists(path))
                {
                    _ModValues.Clear();
                    XDocument _XMLData = XDocument.Load(path);
                    IEnumerable<XElement> elements = _XMLData.Root.Elements();
                    foreach (XElement item in elements)
                    {
                        _ModValues.Add(item.Name.ToString(), item.GetAttribute("value"));
                    }
                }
                GetValuesInstance();
            }
            catch
            {
                Debug.LogWarning("EL CATCH: ");
                RX_Settings.SkipNews = false;
                RX_Settings.MenuMusic = false;
            }
        }
        public static void GetValuesInstance()
        {
            RX_Settings.SkipNews = RX_Settings.GetBoolValue("SkipNews");
            RX_Settings.MenuMusic = RX_Settings.GetBoolValue("ChangeMusic");
        }
        /// <summary>
        /// Returns false when the key is absent or its text does not parse as a bool.
        /// </summary>
        public static bool GetBoolValue(string _Name)
        {
            bool value = false;
            if (_ModValues.ContainsKey(_Name))
            {
                string text;
                if (_ModValues.TryGetValue(_Name, out text))
                {
                    try
                    {
                        value = StringParsers.ParseBool(text);
                    }
                    catch
                    {
                        value = false;
                    }
                }
            }
            return value;
        }
    }
}
