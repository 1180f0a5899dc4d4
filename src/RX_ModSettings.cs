/*
 * Lays out a mod's folder on disk and seeds its files: a folder per mod name with a Config
 * subfolder, optional zip extraction from a resources folder, a metadata XML, a localization text
 * file and XML files of set entries. Paths are built by joining parts with '/', and all methods
 * are static with no shared state. Each XML or text writer checks for its target file first and
 * returns if it exists, so nothing already on disk is overwritten. The Config writers do nothing
 * until Config exists, which CreateFolder makes when CreateFileXml first creates the mod folder.
 */
using System.IO;
using System.IO.Compression;
using System.Xml;
using UnityEngine;

namespace GarnoRio
{
    internal class RX_ModSettings
    {
        /// <summary>
        /// Deletes path/_folder with everything inside it. _impossible becomes false after a
        /// successful delete and true if any exception is thrown. When the folder doesn't exist, it
        /// keeps whatever value the caller passed in.
        /// </summary>
        public static void RemoveFolder(string path, string _folder, ref bool _impossible)
        {
            try
            {
                path = path + "/" + _folder;
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                    _impossible = false;
                }
            }
            catch
            {
                Debug.LogWarning("Return to Main Menu");
                _impossible = true;
            }
        }
        /// <summary>
        /// Acts only when path is missing: creates it, optionally unpacks the archive from pathbase
        /// into it, then adds the Config subfolder. If path already exists nothing happens, so a
        /// mod folder without Config stays that way.
        /// </summary>
        public static void CreateFolder(string path, string pathbase, bool extract, string _fileExtractName)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);

                if (Directory.Exists(path))
                {
                    if (extract)
                    {
                        ExtractFiles(pathbase, path, _fileExtractName);
                    }

                    // Created after extraction; CreateDirectory does nothing if the archive
                    // already produced a Config folder.
                    Directory.CreateDirectory(path + "/Config");
                }
            }
        }

        /// <summary>
        /// Unpacks pathbase/Resources/_fileExtractName into pathMod. A null or empty name makes the
        /// path end at the Resources folder, which File.Exists reports as false, so the method
        /// returns before the name check below. Any exception from extraction is swallowed, and the
        /// caller gets no sign of failure.
        /// </summary>
        private static void ExtractFiles(string pathbase, string pathMod, string _fileExtractName)
        {
            if (!File.Exists(pathbase + "/Resources/" + _fileExtractName))
            {
                return;
            }

            if (!Directory.Exists(pathMod))
            {
                return;
            }

            if (!string.IsNullOrEmpty(_fileExtractName))
            {
                try
                {
                    ZipFile.ExtractToDirectory(pathbase + "/Resources/" + _fileExtractName, pathMod);
                }
                catch
                {
                }
            }
        }

        public static void CreateFileXml(string path, string _xmlName, string _modName, string _modDisplayName, string _modDesc, string _modAuthor, string _modVersion, string _modWebsite, string _newNode = "", string _newValue = "", bool _hasnewNode = false, string _fileExtractName = "", bool extract = false)
        {
            // The archive is looked up under a fixed XAlladexXUI_Stable folder next to the mod
            // folders, not inside the new mod folder.
            string pathbase = path + "/XAlladexXUI_Stable";
            path = path + "/" + _modName;
            CreateFolder(path, pathbase, extract, _fileExtractName);

            if (Directory.Exists(path))
            {

                // An existing metadata file is left untouched, so new values passed in later don't
                // change it.
                if (File.Exists(path + "/" + _xmlName))
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();

                XmlElement root = xmlDoc.CreateElement("xml");
                xmlDoc.AppendChild(root);

                // Each entry is an element that holds its text in a value attribute, for example
                // <Name value="MyMod" />.
                root.AppendChild(XmlElement(xmlDoc, "Name", "value", _modName));
                root.AppendChild(XmlElement(xmlDoc, "DisplayName", "value", _modDisplayName));
                root.AppendChild(XmlElement(xmlDoc, "Description", "value", _modDesc));
                root.AppendChild(XmlElement(xmlDoc, "Author", "value", _modAuthor));
                root.AppendChild(XmlElement(xmlDoc, "Version", "value", _modVersion));
                root.AppendChild(XmlElement(xmlDoc, "Website", "value", _modWebsite));

                // The extra element is added only when the flag is set and a name is given.
                // CreateElement throws on a name that isn't a valid XML name.
                if (_hasnewNode && !string.IsNullOrEmpty(_newNode))
                {
                    root.AppendChild(XmlElement(xmlDoc, _newNode, "value", _newValue));
                }

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                using XmlWriter writer = XmlWriter.Create(path + "/" + _xmlName, settings);
                // The using declaration disposes the writer at the end of the enclosing block,
                // which flushes the document to the file.
                xmlDoc.Save(writer);
            }
        }
        /// <summary>
        /// True when path/_modName exists as a directory; Config is not checked here.
        /// </summary>
        public static bool HasModFolder(string path, string _modName)
        {
            path = path + "/" + _modName;

            if (Directory.Exists(path))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Builds an element named _XNode that carries the single attribute _Property="_Value";
        /// appending it is left to the caller.
        /// </summary>
        public static XmlElement XmlElement(XmlDocument xmlDocument, string _XNode, string _Property, string _Value)
        {
            XmlElement element = xmlDocument.CreateElement(_XNode);

            XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(_Property);
            xmlAttribute.Value = _Value;

            element.Attributes.Append(xmlAttribute);

            return element;
        }
        /// <summary>
        /// True only when both the mod folder and its Config subfolder exist, which is the
        /// condition the Config writers below need.
        /// </summary>
        public static bool HasModFolderLocalization(string path, string _modName)
        {
            path = path + "/" + _modName;

            if (Directory.Exists(path))
            {
                if (Directory.Exists(path + "/Config"))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes fileLocalization verbatim into Config/_filetxtName. It does nothing if Config is
        /// missing or the file already exists.
        /// </summary>
        public static void CreateLocalization(string path, string _modName, string fileLocalization, string _filetxtName)
        {
            path = path + "/" + _modName + "/Config";

            if (Directory.Exists(path))
            {
                if (File.Exists(path + "/" + _filetxtName))
                {
                    return;
                }

                File.WriteAllText(path + "/" + _filetxtName, fileLocalization);
            }
        }

        /// <summary>
        /// Writes a config with one entry. Example: _set as toolbeltTwelve and _setValue "2"
        /// produce an indented &lt;configs&gt;&lt;set
        /// xpath="/blocks/..."&gt;2&lt;/set&gt;&lt;/configs&gt;.
        /// </summary>
        public static void CreateSetXML(string path, string _modName, string _xmlName, string _set, string _setValue)
        {
            path = path + "/" + _modName + "/Config";

            if (Directory.Exists(path))
            {

                if (File.Exists(path + "/" + _xmlName))
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();

                XmlElement root = xmlDoc.CreateElement("configs");
                xmlDoc.AppendChild(root);

                XmlElement setElement = xmlDoc.CreateElement("set");
                XmlAttribute xpath = xmlDoc.CreateAttribute("xpath");
                xpath.Value = _set;
                setElement.InnerText = _setValue;
                setElement.Attributes.Append(xpath);
                root.AppendChild(setElement);

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                // Without this setting the file would start with an XML declaration line, as the
                // CreateFileXmlVariable output does.
                settings.OmitXmlDeclaration = true;
                using XmlWriter writer = XmlWriter.Create(path + "/" + _xmlName, settings);
                xmlDoc.Save(writer);
            }
        }

        /// <summary>
        /// Creates the subfolder only under an existing parent; CreateDirectory is a no-op for a
        /// folder that already exists.
        /// </summary>
        public static void CreateFolderXui(string path, string _createFolderName)
        {
            if (Directory.Exists(path))
            {
                Directory.CreateDirectory(path + "/" + _createFolderName);
            }
        }

        /// <summary>
        /// Makes Config/_createFolderName and, if the file is absent, writes into it an XML
        /// document containing only an empty configs root.
        /// </summary>
        public static void CreateFileXmlVariable(string path, string _modName, string _createFolderName, string _xmlName)
        {
            path = path + "/" + _modName + "/Config";

            CreateFolderXui(path, _createFolderName);

            if (Directory.Exists(path + "/" + _createFolderName))
            {
                if (File.Exists(path + "/" + _createFolderName + "/" + _xmlName))
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();

                XmlElement root = xmlDoc.CreateElement("configs");
                xmlDoc.AppendChild(root);

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                using XmlWriter writer = XmlWriter.Create(path + "/" + _createFolderName + "/" + _xmlName, settings);
                xmlDoc.Save(writer);
            }
        }

        /// <summary>
        /// Same checks as ExtractFiles, but pathbase is the parent of XAlladexXUI_Stable and the
        /// archive is unpacked into pathMod/Config. Only pathMod is checked, because
        /// ExtractToDirectory creates Config if it is missing.
        /// </summary>
        public static void ExtractFilesConfig(string pathbase, string pathMod, string _fileExtractName)
        {
            if (!File.Exists(pathbase + "/XAlladexXUI_Stable/Resources/" + _fileExtractName))
            {
                return;
            }

            if (!Directory.Exists(pathMod))
            {
                return;
            }

            if (!string.IsNullOrEmpty(_fileExtractName))
            {
                try
                {
                    ZipFile.ExtractToDirectory(pathbase + "/XAlladexXUI_Stable/Resources/" + _fileExtractName, pathMod + "/Config");
                }
                catch
                {
                }
            }
        }
    }
}
