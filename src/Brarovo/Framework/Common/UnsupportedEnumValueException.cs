namespace Brarovo.Framework.Common
{
    /// <summary>
    /// A value of the enum that the code does not handle.
    /// </summary>
    public class UnsupportedEnumValueException<T> : BrarovoException
    {
        public UnsupportedEnumValueException(T value) : base("Unsupported value of " + typeof(T).Name + ": " + value)
        {
        }
    }
}
