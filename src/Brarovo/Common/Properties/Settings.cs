using System;
using System.IO;

namespace Brarovo.Common.Properties
{
    /// <summary>
    /// The program's local settings.
    /// </summary>
    public class Settings
    {
        public static readonly Settings Default = new Settings();

        private Settings()
        {
        }

        /// <summary>
        /// The folder of the program's files for the user (config...).
        /// </summary>
        public string HomePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brarovo"); }
        }
    }
}
