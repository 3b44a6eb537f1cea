namespace Brarovo.Data
{
    /// <summary>
    /// The session and workshop (cooking place) remembered for a product.
    /// </summary>
    public class PreparedRegisterCacheItem
    {
        public PreparedRegisterCacheItem(string session, string workshop)
        {
            Session = session;
            Workshop = workshop;
        }

        public string Session { get; private set; }

        public string Workshop { get; private set; }
    }
}
