namespace Brarovo.UI.Validation.Engine
{
    /// <summary>
    /// Checks a value.
    /// </summary>
    public interface IValidator<in T>
    {
        /// <summary>
        /// T is contravariant, so a validator of a base type can stand where one of a derived type
        /// is asked for.
        /// </summary>
        ValidationResult Validate(T value);
    }
}
