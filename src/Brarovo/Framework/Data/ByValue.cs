namespace Brarovo.Framework.Data
{
    /// <summary>
    /// A value sent to the server whole (its copy is stored), not as a reference to the stored one.
    /// </summary>
    public class ByValue<T>
    {
        public ByValue(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
