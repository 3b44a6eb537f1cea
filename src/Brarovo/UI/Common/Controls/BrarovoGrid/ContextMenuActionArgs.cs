namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public enum ActionType
    {
        Add,
        Edit,
        Remove
    }

    public delegate void ContextActionDelegate(object sender, ContextMenuActionArgs arg);

    /// <summary>
    /// What the user asked of the grid's rows (the Delete key removes the selected ones).
    /// </summary>
    public class ContextMenuActionArgs
    {
        public ContextMenuActionArgs(ActionType action)
        {
            Action = action;
        }

        public ActionType Action { get; private set; }
    }
}
