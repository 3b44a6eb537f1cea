// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line view of a longer text; its drop-down button opens a multi-line box to edit it.</summary>
    public partial class MemoExEdit : PopupBaseEdit
    {
        public new RepositoryItemMemoExEdit Properties
        {
            get { return (RepositoryItemMemoExEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoExEdit();
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (e.Button.Kind != ButtonPredefines.Combo || Properties.ReadOnly)
            {
                return;
            }
            using (var form = new System.Windows.Forms.Form())
            {
                var memo = new MemoEdit { Dock = System.Windows.Forms.DockStyle.Fill, EditValue = EditValue };
                memo.Properties.MaxLength = Properties.MaxLength;
                form.Text = string.Empty;
                form.Size = new System.Drawing.Size(System.Math.Max(Width, 250), 160);
                form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                form.Location = PointToScreen(new System.Drawing.Point(0, Height));
                form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                form.Controls.Add(memo);
                // This stub edits the text in a modal tool window, not a DevExpress popup, and
                // however that window is closed its text becomes EditValue.
                form.ShowDialog(FindForm());
                EditValue = memo.EditValue;
            }
        }
    }
}
