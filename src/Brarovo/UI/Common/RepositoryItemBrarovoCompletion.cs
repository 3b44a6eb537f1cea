using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The settings of a BrarovoCompletion; as a grid column's ColumnEdit it also gives the cells their text.
    /// </summary>
    public class RepositoryItemBrarovoCompletion : RepositoryItemPopupBase
    {
        private ICompletionDataModel dataModel;
        private int dropDownRows = 13;

        /// <summary>
        /// The items to choose from and their texts.
        /// </summary>
        public ICompletionDataModel DataModel
        {
            get { return dataModel; }
            set { dataModel = value; OnPropertiesChanged(); }
        }

        /// <summary>
        /// The number of items the drop-down list shows at once.
        /// </summary>
        public int DropDownRows
        {
            get { return dropDownRows; }
            set { dropDownRows = value; OnPropertiesChanged(); }
        }

        /// <summary>
        /// Whether deleted items are offered when their text is typed in full.
        /// </summary>
        public bool ExactNameDeletedITemsShow { get; set; }

        /// <summary>
        /// Whether the drop-down list opens as soon as the user types.
        /// </summary>
        public bool ImmediatePopup { get; set; }

        public bool AddIfNotExists { get; set; }

        public object CurrentObject { get; set; }

        public int FirstColumnWidth { get; set; }

        public bool HotTrackItems { get; set; }

        public bool ShowAddButton { get; set; }

        public bool ShowEditButton { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowPopupShadow { get; set; }

        public int SortColumnIndex { get; set; }

        public bool SortData { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new BrarovoCompletion();
        }

        public override string GetDisplayText(object editValue)
        {
            return dataModel != null ? dataModel.GetDisplayText(editValue) : base.GetDisplayText(editValue);
        }
    }
}
