namespace Brarovo.Data
{
    /// <summary>
    /// A prepared call to the server that gives a T.
    /// </summary>
    public interface IServiceMethodCall<out T>
    {
        /// <summary>
        /// Makes the call and returns what the server gives.
        /// </summary>
        T CallSync();
    }
}
