/*
 * Lets callers get a class's logger by type argument rather than a Type object.
 */
using log4net;

namespace Brarovo.Framework.Common
{
    public static class ILoggingFactoryExtensions
    {
        public static ILog GetLogger<T>(this ILoggingFactory factory)
        {
            return factory.GetLogger(typeof(T));
        }
    }
}
