using System;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// A prepared call to the server; CallSync runs it and gives its result (or throws the server's error).
    /// AsyncCallHelper runs it for the windows.
    /// </summary>
    public class CallOperator<T> : IServiceMethodCall<T>
    {
        private readonly Func<T> call;

        public CallOperator(Func<T> call)
        {
            this.call = call;
        }

        public T CallSync()
        {
            return call();
        }
    }
}
