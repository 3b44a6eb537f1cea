/*
 * Looks up the localized strings of the common document editors by key in the assembly's
 * Brarovo.Common.Properties.Resources resource set. The ResourceManager is made on first use and
 * kept in a static field. Each string property asks it under its own key with the current UI
 * culture, so the text follows the culture in force when it is read.
 */
using System.Resources;

namespace Brarovo.Common.Properties
{
    /// <summary>
    /// The strings of the common document editors.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on the first read only; every later read reuses the same manager.
                if (resourceManager == null)
                {
                    // The base name has to match the embedded resource's full name, or GetString
                    // throws MissingManifestResourceException.
                    resourceManager = new ResourceManager("Brarovo.Common.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static string RequiredEnterProductMessage
        {
            get { return ResourceManager.GetString("RequiredEnterProductMessage"); }
        }

        /// <summary>
        /// The Yes, No and Cancel captions below belong to this dialog text.
        /// </summary>
        internal static string UpdatePricesConfirmationDialogText
        {
            get { return ResourceManager.GetString("UpdatePricesConfirmationDialogText"); }
        }

        internal static string UpdatePricesConfirmationDialogYesButton
        {
            get { return ResourceManager.GetString("UpdatePricesConfirmationDialogYesButton"); }
        }

        internal static string UpdatePricesConfirmationDialogNoButton
        {
            get { return ResourceManager.GetString("UpdatePricesConfirmationDialogNoButton"); }
        }

        internal static string UpdatePricesConfirmationDialogCancelButton
        {
            get { return ResourceManager.GetString("UpdatePricesConfirmationDialogCancelButton"); }
        }
    }
}
