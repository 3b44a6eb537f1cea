/*
 * Collects the header fields of a menu request and the per-session settings of a prepared register
 * into a MenuRequestDataModel. SetData must run before the dialog is shown: it builds the session
 * list and the model. The grid is bound to the same BindingList that the model holds, so grid
 * edits land in DataModel.Sessions directly. The OK click then copies the four text boxes into the
 * model.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Production;

namespace Brarovo.UI.MenuRequest
{
    /// <summary>
    /// Asks the header of the menu request (organisation, OKPO code, leader, responsible person)
    /// and, per session of the register, the number of people, the cost per person and whether it goes to the grid.
    /// </summary>
    public class MenuRequestSettingsDialog : Form
    {
        private TableLayoutPanel layout;
        private TextBox textOrganization;
        private TextBox textBusinessCode;
        private TextBox textLeaderName;
        private TextBox textResponsiblePerson;
        private DataGridView gridSessions;
        private Button buttonOk;
        private Button buttonCancel;

        private BindingList<MenuRequestSession> sessions;

        public MenuRequestSettingsDialog()
        {
            InitializeComponent();
        }

        public MenuRequestDataModel DataModel { get; private set; }

        public void SetData(PreparedRegisterDocument document)
        {
            // One session for each distinct session among the rows that have a product, each
            // starting with 0 people, a cost of 0 and shown in the grid.
            sessions = new BindingList<MenuRequestSession>(document.Items
                .Where(item => item.Product != null)
                .Select(item => item.Session)
                .Distinct()
                .Select(session => new MenuRequestSession(session, 0, 0m, true))
                .ToList());
            DataModel = new MenuRequestDataModel
            {
                DocumentNumber = document.DocumentNumber,
                Date = document.DateIncoming,
                Department = document.DepartmentTo == null ? string.Empty : document.DepartmentTo.NameLocal,
                Sessions = sessions
            };
            gridSessions.DataSource = sessions;
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so a value typed without leaving
            // the cell reaches its session before the dialog closes.
            gridSessions.EndEdit();
            DataModel.Organization = textOrganization.Text;
            DataModel.BusinessCode = textBusinessCode.Text;
            DataModel.LeaderName = textLeaderName.Text;
            DataModel.ResponsiblePerson = textResponsiblePerson.Text;
        }

        private void AddColumn(DataGridViewColumn column, string propertyName, string caption)
        {
            // With AutoGenerateColumns off, the grid binds each column to the MenuRequestSession
            // property named here.
            column.DataPropertyName = propertyName;
            column.HeaderText = caption;
            gridSessions.Columns.Add(column);
        }

        private TextBox AddTextRow(string caption)
        {
            // The label and then the text box fill the two columns of one layout row, in the order
            // of the calls.
            var textBox = new TextBox { Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// The first four auto-size rows hold the text fields; the fifth, at 100 percent, takes the
        /// grid, which spans both columns.
        /// </summary>
        private void InitializeComponent()
        {
            layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (var row = 0; row < 4; row++)
            {
                layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            textOrganization = AddTextRow(Resources.MenuRequestExcelExportHelperOrganization);
            textBusinessCode = AddTextRow(Resources.MenuRequestExcelExportHelperBusinessCode);
            textLeaderName = AddTextRow(Resources.MenuRequestExcelExportHelperLeader);
            textResponsiblePerson = AddTextRow(Resources.MenuRequestExcelExportHelperResponsiblePerson);

            gridSessions = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            AddColumn(new DataGridViewTextBoxColumn { ReadOnly = true }, "Name", "Session");
            AddColumn(new DataGridViewTextBoxColumn(), "PeopleAmount", Resources.MenuRequestExcelExportHelperGuestsCount);
            AddColumn(new DataGridViewTextBoxColumn(), "Cost", Resources.MenuRequestExcelExportHelperPlannedDayCost);
            AddColumn(new DataGridViewCheckBoxColumn(), "PrintInGrid", "Show in grid");
            layout.Controls.Add(gridSessions);
            layout.SetColumnSpan(gridSessions, 2);

            buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttonOk.Click += buttonOk_Click;
            buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOk);

            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(560, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.PreparedRegisterManageMenuRequestMenuItem;
        }
    }
}
