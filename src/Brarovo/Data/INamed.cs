namespace Brarovo.Data
{
    /// <summary>
    /// An entity shown to the user by its name (its ToString).
    /// </summary>
    public interface INamed
    {
    }
}
