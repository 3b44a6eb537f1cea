namespace Brarovo.Data
{
    /// <summary>
    /// The nomenclature: the products, their kinds and packages (which are the other types of this namespace). It
    /// holds nothing of its own.
    /// </summary>
    public static class Nomenclature
    {
    }
}
