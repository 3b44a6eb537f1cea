namespace Brarovo.UI.Common.Commands
{
    /// <summary>
    /// An action of a menu, enabled or not for the current selection.
    /// </summary>
    public interface IMenuCommand
    {
        bool IsEnabled { get; }

        void Execute();
    }
}
