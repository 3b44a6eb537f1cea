namespace Brarovo.Data
{
    /// <summary>
    /// The licence modules the program asks the licence server about.
    /// </summary>
    public static class Modules
    {
        public const int MENU_REQUEST = 21073802;
    }
}
