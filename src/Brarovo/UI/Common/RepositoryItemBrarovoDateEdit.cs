using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The settings of a BrarovoDateEdit.
    /// </summary>
    public class RepositoryItemBrarovoDateEdit : RepositoryItemDateEdit
    {
        /// <summary>
        /// Whether the edit may be emptied; when not, an empty value is refused.
        /// </summary>
        public bool AllowNull { get; set; }

        /// <summary>
        /// Whether only dates of the open period are meant (the closed period check of the editor tells the user).
        /// </summary>
        public bool CurrentPeriodOnly { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new BrarovoDateEdit();
        }
    }
}
