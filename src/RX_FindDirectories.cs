/*
 * Builds a path by appending folder to the executing mod's Path with no separator added. Null is
 * returned for an empty folder or when the resulting directory does not exist.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
namespace GarnoRio
{
    class RX_FindDirectories
    {
        public static string GetMusicFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }
            string path = ModManager.GetModForAssembly(Assembly.GetExecutingAssembly()).Path + folder;
            if (!SdDirectory.Exists(path))
            {
                return null;
            }
            return path;
        }
    }
}
