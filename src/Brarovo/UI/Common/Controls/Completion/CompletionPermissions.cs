namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// A completion model that says whether its edit shows the add and edit buttons (null: as the edit decides).
    /// </summary>
    public abstract class CompletionPermissions : CompletionDataModel
    {
        public bool? CanShowAddButton { get; set; }

        public bool? CanShowEditButton { get; set; }
    }
}
