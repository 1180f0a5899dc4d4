/*
 * Declares an empty internal class with only a parameterless constructor.
 */
using System.IO.Compression;
using UnityEngine;
using UnityEngine.Networking;
using Debug = UnityEngine.Debug;

namespace GarnoRio
{
    internal class RX_UnityFiles
    {
        public RX_UnityFiles()
        {
        }
    }
}
