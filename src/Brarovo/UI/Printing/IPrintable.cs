namespace Brarovo.UI.Printing
{
    /// <summary>
    /// A view that prints what it shows.
    /// </summary>
    public interface IPrintable
    {
        /// <summary>
        /// Takes no arguments; the view decides what it prints.
        /// </summary>
        void Print();
    }
}
