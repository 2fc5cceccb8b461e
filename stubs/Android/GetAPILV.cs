// Stands in for the game's Java class com.system.tools.GetAPILV: the device's Android API level.
using System.Text.RegularExpressions;
using UnityEngine;

namespace Android
{
    [JavaClass("com.system.tools.GetAPILV")]
    public class GetAPILV : JavaObject
    {
        /// <summary>
        /// The level in SystemInfo.operatingSystem ("... API-25 ..."); 0 when it names none.
        /// </summary>
        public static int GetApiData()
        {
            Match match = Regex.Match(SystemInfo.operatingSystem ?? string.Empty, @"API-(\d+)");
            return match.Success ? int.Parse(match.Groups[1].Value) : 0;
        }
    }
}
