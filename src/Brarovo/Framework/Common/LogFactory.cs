using System;
using log4net;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Gives the loggers of the classes.
    /// </summary>
    public interface ILoggingFactory
    {
        ILog GetLogger(Type type);
    }

    /// <summary>
    /// The program's loggers (log4net's).
    /// </summary>
    public class LogFactory : ILoggingFactory
    {
        public static readonly LogFactory Instance = new LogFactory();

        public ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
