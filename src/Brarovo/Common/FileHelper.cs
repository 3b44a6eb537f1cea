using System.IO;
using System.Linq;

namespace Brarovo.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// The text with each character that a file name may not hold replaced.
        /// </summary>
        public static string NormalizeFileName(string fileName, char replacement)
        {
            var invalid = Path.GetInvalidFileNameChars();
            return new string((fileName ?? string.Empty).Select(c => invalid.Contains(c) ? replacement : c).ToArray());
        }
    }
}
