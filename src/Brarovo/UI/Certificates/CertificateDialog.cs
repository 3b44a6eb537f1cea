/*
 * A modal dialog that edits a certificate row in place. Edit opens it on the row, and the fields
 * start from the row's values. OK writes the trimmed texts back into the row and asks the
 * controller to validate it. Only when there is no error does it save the row through the
 * controller and close with OK. On an error the dialog stays open and the row keeps the values
 * written so far, so callers that must keep the original pass a copy.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Certificates
{
    /// <summary>
    /// Edits a certificate row: OK takes the values, refuses them with the controller's first error, and else hands
    /// the row to the controller.
    /// </summary>
    internal class CertificateDialog : XtraForm
    {
        private readonly CertificatesController controller;
        private readonly CertificateRecord record;
        private CheckEdit checkType;
        private DateEdit dateEdit;
        private TextEdit textSeries;
        private TextEdit textNumber;
        private TextEdit textVetName;
        private SimpleButton buttonOk;

        private CertificateDialog(CertificatesController controller, CertificateRecord record)
        {
            this.controller = controller;
            this.record = record;
            InitializeComponent();
            checkType.Checked = record.Type;
            dateEdit.DateTime = record.Date;
            textSeries.Text = record.Series;
            textNumber.Text = record.Number;
            textVetName.Text = record.VetName;
        }

        /// <summary>
        /// Shows the dialog on the row; true when OK took it.
        /// </summary>
        public static bool Edit(IWin32Window owner, CertificatesController controller, CertificateRecord record)
        {
            // The using block disposes the form, because closing a form shown with ShowDialog does
            // not dispose it.
            using (var dialog = new CertificateDialog(controller, record))
            {
                return dialog.ShowDialog(owner) == DialogResult.OK;
            }
        }

        private void Ok()
        {
            record.Type = checkType.Checked;
            record.Date = dateEdit.DateTime;
            record.Series = textSeries.Text.Trim();
            record.Number = textNumber.Text.Trim();
            record.VetName = textVetName.Text.Trim();
            // Validation runs on the row after its fields are set, so it sees exactly what was
            // typed, trimmed.
            var error = controller.ValidateData(record);
            if (error.ErrorType != ErrorType.None)
            {
                GuiUtil.ShowErrorMessage(this, error.ErrorText);
                return;
            }
            // Setting DialogResult closes the dialog. The OK button has no DialogResult of its
            // own, so a refused row keeps the dialog open.
            controller.SaveOrUpdateRecord(record);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Puts a caption at the left and an edit at x 100 on the given line. The label sits 3
        /// pixels lower so its text lines up with the edit's.
        /// </summary>
        private TextEdit AddEdit(string caption, int top)
        {
            var edit = new TextEdit { Location = new Point(100, top), Size = new Size(200, 20) };
            Controls.Add(new LabelControl { Text = caption, Location = new Point(12, top + 3) });
            Controls.Add(edit);
            return edit;
        }

        private void InitializeComponent()
        {
            checkType = new CheckEdit { Location = new Point(100, 12), Size = new Size(200, 20) };
            checkType.Properties.Caption = "Type";
            dateEdit = new DateEdit { Location = new Point(100, 40), Size = new Size(200, 20) };
            dateEdit.Properties.EditMask = "d";
            Controls.Add(checkType);
            Controls.Add(new LabelControl { Text = "Date", Location = new Point(12, 43) });
            Controls.Add(dateEdit);
            textSeries = AddEdit("Series", 68);
            textNumber = AddEdit("Number", 96);
            textVetName = AddEdit("Vet's name", 124);
            buttonOk = new SimpleButton { Text = "OK", Location = new Point(144, 160), Size = new Size(75, 24) };
            buttonOk.Click += (sender, e) => Ok();
            var buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(225, 160), Size = new Size(75, 24) };
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = "Certificate";
            ClientSize = new Size(312, 196);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
