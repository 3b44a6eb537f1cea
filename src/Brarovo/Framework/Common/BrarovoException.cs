using System;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// An error of the program's own logic.
    /// </summary>
    public class BrarovoException : Exception
    {
        public BrarovoException(string message) : base(message)
        {
        }
    }
}
