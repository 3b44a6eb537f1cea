using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A period: the first and the last day, both included.
    /// </summary>
    public class PeriodControl : XtraUserControl
    {
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;

        public PeriodControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the user changes either day.
        /// </summary>
        public event EventHandler PeriodChanged;

        public DateTime DateFrom
        {
            get { return dateFrom.Value.Date; }
            set { dateFrom.Value = value.Date; }
        }

        public DateTime DateTo
        {
            get { return dateTo.Value.Date; }
            set { dateTo.Value = value.Date; }
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            if (dateFrom.Value.Date > dateTo.Value.Date)
            {
                if (sender == dateFrom)
                {
                    dateTo.Value = dateFrom.Value.Date;
                }
                else
                {
                    dateFrom.Value = dateTo.Value.Date;
                }
            }
            PeriodChanged?.Invoke(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            var labelFrom = new Label { Text = "Period from", AutoSize = true, Anchor = AnchorStyles.Left };
            var labelTo = new Label { Text = "to", AutoSize = true, Anchor = AnchorStyles.Left };
            dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Value = DateTime.Today };
            dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Value = DateTime.Today };
            dateFrom.ValueChanged += date_ValueChanged;
            dateTo.ValueChanged += date_ValueChanged;
            var layout = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                WrapContents = false,
                Margin = Padding.Empty
            };
            layout.Controls.AddRange(new Control[] { labelFrom, dateFrom, labelTo, dateTo });
            foreach (Control control in layout.Controls)
            {
                control.Margin = new Padding(3, 4, 3, 0);
            }
            Controls.Add(layout);
            Name = "PeriodControl";
            Size = new Size(330, 30);
        }
    }
}
