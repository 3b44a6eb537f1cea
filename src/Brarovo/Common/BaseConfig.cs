using System;
using System.IO;
using System.Xml.Serialization;

namespace Brarovo.Common
{
    /// <summary>
    /// A settings class kept as an XML file: the public fields and properties of the subclass are its content.
    /// </summary>
    public abstract class BaseConfig
    {
        /// <summary>
        /// Reads the file; result is null when there is no file or it cannot be read.
        /// </summary>
        protected static bool InstanceLoad<T>(string fileName, out T result) where T : BaseConfig
        {
            result = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    result = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        protected bool InstanceSave(string fileName)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                using (var stream = File.Create(fileName))
                {
                    new XmlSerializer(GetType()).Serialize(stream, this);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
