using System;

namespace Brarovo.Framework.Common
{
    public static class GuidGenerator
    {
        /// <summary>
        /// A new id for an object that the server will store.
        /// </summary>
        public static Guid Next()
        {
            return Guid.NewGuid();
        }
    }
}
