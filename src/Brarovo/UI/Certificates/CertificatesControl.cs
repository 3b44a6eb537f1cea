/*
 * Lists certificates in a read-only grid bound to the controller's records. Add and Edit go
 * through CertificateDialog, while Delete and Restore only mark the focused row. Save sends all
 * changes at once and reloads. Every change sets the changed flag and enables Save, and LoadData
 * clears both again. CheckForClose asks before unsaved changes are dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Certificates
{
    /// <summary>
    /// The certificate list: its rows are edited in a dialog, marked deleted or restored, and saved together; the
    /// controller does the work.
    /// </summary>
    internal class CertificatesControl : XtraUserControl, ICheckForClose
    {
        private readonly CertificatesController controller = new CertificatesController();
        private GridControl gridControl;
        private GridView gridView;
        private SimpleButton buttonSave;
        private bool changed;

        public CertificatesControl()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            controller.InitializeData();
            gridControl.DataSource = controller.CertificatesGridModel.Records;
            SetChanged(false);
        }

        public bool CheckForClose()
        {
            // Closing goes ahead without a question when nothing changed; otherwise only when the
            // user answers Yes.
            return !changed || GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes;
        }

        private CertificateRecord Selected
        {
            get { return gridView.GetFocusedRow() as CertificateRecord; }
        }

        private void SetChanged(bool value)
        {
            changed = value;
            buttonSave.Enabled = value;
        }

        private void Add()
        {
            // A new record starts dated today. The dialog has already passed it to
            // SaveOrUpdateRecord before AddRecord runs.
            var record = new CertificateRecord { Date = DateTime.Today };
            if (CertificateDialog.Edit(this, controller, record))
            {
                controller.AddRecord(record);
                SetChanged(true);
            }
        }

        private void Edit()
        {
            var selected = Selected;
            if (selected == null)
            {
                return;
            }
            // The dialog writes into a copy, so a cancelled or refused edit leaves the grid row as
            // it was. UpdateRecord then gets the copy together with the row's Id.
            var copy = new CertificateRecord();
            copy.AssignProperties(selected);
            if (CertificateDialog.Edit(this, controller, copy))
            {
                controller.UpdateRecord(selected.Id, copy);
                gridControl.RefreshDataSource();
                SetChanged(true);
            }
        }

        private void MarkDeleted(bool deleted)
        {
            var selected = Selected;
            if (selected == null)
            {
                return;
            }
            if (deleted)
            {
                controller.DeleteRecord(selected);
            }
            else
            {
                controller.RestoreRecord(selected);
            }
            gridControl.RefreshDataSource();
            SetChanged(true);
        }

        private void Save()
        {
            // Reloads only after a successful save, which also clears the changed flag. On failure
            // the changes stay and Save stays enabled.
            if (controller.SaveData())
            {
                LoadData();
            }
        }

        private void GridViewRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var record = gridView.GetRow(e.RowHandle) as CertificateRecord;
            if (record != null && record.IsDeleted)
            {
                // Deleted rows stay listed until saved, drawn struck out and grey. The font falls
                // back to the control's own when the appearance has none.
                e.Appearance.Font = new Font(e.Appearance.Font ?? Font, FontStyle.Strikeout);
                e.Appearance.ForeColor = Color.Gray;
            }
        }

        private SimpleButton AddButton(FlowLayoutPanel buttons, string text, Action click)
        {
            var button = new SimpleButton { Text = text, Size = new Size(80, 24) };
            button.Click += (sender, e) => click();
            buttons.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl { Dock = DockStyle.Fill };
            gridView = new GridView { GridControl = gridControl };
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.AutoPopulateColumns = false;
            gridControl.MainView = gridView;
            gridView.AddReadOnlyColumn("Type", "Type").ColumnEdit = new RepositoryItemCheckEdit();
            gridView.AddReadOnlyColumn("Date", "Date").DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView.Columns["Date"].DisplayFormat.FormatString = "d";
            gridView.AddReadOnlyColumn("Series", "Series");
            gridView.AddReadOnlyColumn("Number", "Number");
            gridView.AddReadOnlyColumn("VetName", "Vet's name");
            gridView.AddReadOnlyColumn("IsDeleted", "Deleted").ColumnEdit = new RepositoryItemCheckEdit();
            gridView.RowCellStyle += GridViewRowCellStyle;
            gridControl.DoubleClick += (sender, e) => Edit();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            AddButton(buttons, "Add", Add);
            AddButton(buttons, "Edit", Edit);
            AddButton(buttons, "Delete", () => MarkDeleted(true));
            AddButton(buttons, "Restore", () => MarkDeleted(false));
            buttonSave = AddButton(buttons, "Save", Save);
            Controls.Add(gridControl);
            Controls.Add(buttons);
        }
    }
}
