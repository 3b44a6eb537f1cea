namespace Brarovo.Data
{
    /// <summary>
    /// A text that the server keeps per language; the client works with the text of its own.
    /// </summary>
    public class LocalizableValue
    {
        public LocalizableValue(string local)
        {
            Local = local;
        }

        public string Local { get; private set; }
    }
}
