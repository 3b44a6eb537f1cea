using System;
using System.IO;
using System.Xml.Serialization;
using Brarovo.Common.Properties;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Keeps a tab's settings between runs, in a file of the user's config folder named after the tab.
    /// </summary>
    public class TabSettingsPersister<T>
    {
        private readonly string fileName;
        private readonly T defaultValue;

        public TabSettingsPersister(string tabName, T defaultValue)
        {
            fileName = Path.Combine(Settings.Default.HomePath, "config", "tabs", tabName + ".xml");
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// The saved settings, or the default value when there are none (or they cannot be read).
        /// </summary>
        public T LoadSettings()
        {
            if (!File.Exists(fileName))
            {
                return defaultValue;
            }
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException)
            {
                return defaultValue;
            }
        }

        public void SaveSettings(T settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, settings);
            }
        }
    }
}
