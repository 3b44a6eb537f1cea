namespace Brarovo.Framework.Data
{
    /// <summary>
    /// Two values sent together to the server (a product and its amount...).
    /// </summary>
    public class Pair
    {
        public Pair(object first, object second)
        {
            First = first;
            Second = second;
        }

        public object First { get; private set; }

        public object Second { get; private set; }
    }
}
