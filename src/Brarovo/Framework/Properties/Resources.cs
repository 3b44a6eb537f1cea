/*
 * Reads the framework's localized strings by key from the embedded resource set, in the current UI
 * culture.
 */
using System.Resources;

namespace Brarovo.Framework.Properties
{
    /// <summary>
    /// The strings of the framework's controls.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is made on the first read and reused; a key missing from the
                // resources reads as null.
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Brarovo.Framework.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static string ExcelExportControlNoDataForExport
        {
            get { return ResourceManager.GetString("ExcelExportControlNoDataForExport"); }
        }
    }
}
