using Brarovo.Framework.Common;

namespace Brarovo.Framework.Configuration
{
    /// <summary>
    /// A setting of the program is missing or wrong.
    /// </summary>
    public class ConfigurationException : BrarovoException
    {
        public ConfigurationException(string message) : base(message)
        {
        }
    }
}
