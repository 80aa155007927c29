// Stand-in for the maker's shared FenvevelSoftware library, which can't be had: only the members Noticer calls.
using System;
using System.IO;
namespace FenvevelSoftware
{
    public static class FenvevelSoftwareClass
    {
        /// <summary>
        /// return the per-user application data folder of the product
        /// </summary>
        public static string GetApplicationDataPath(string productName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fenvevel Software", productName);
        }
        /// <summary>
        /// create the per-user application data folder of the product
        /// </summary>
        public static void CreateApplicationDataPath(string productName, bool unused)
        {
            Directory.CreateDirectory(GetApplicationDataPath(productName));
        }
    }
}
