namespace Brarovo.Framework.Common
{
    /// <summary>
    /// A tab's control that decides whether its tab may close.
    /// </summary>
    public interface ICheckForClose
    {
        bool CheckForClose();
    }
}
