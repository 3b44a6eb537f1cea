/*
 * Wraps two date pickers behind day-only properties. Getters drop the time of day. Setters of the
 * days and of their limits pass through Clamp, so a value out of range moves to the nearest limit
 * and the picker does not reject it. A change to either picker's value raises PeriodChanged,
 * whether the user made it or code set the property.
 */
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
        private Label labelFrom;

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
            // Clamps against this picker's own MinDate and MaxDate, so a day before the first-day
            // minimum becomes that minimum.
            set { dateFrom.Value = Clamp(dateFrom, value.Date); }
        }

        public DateTime DateTo
        {
            get { return dateTo.Value.Date; }
            set { dateTo.Value = Clamp(dateTo, value.Date); }
        }

        public bool DateFromEnabled
        {
            get { return dateFrom.Enabled; }
            set { dateFrom.Enabled = value; }
        }

        public bool DateToEnabled
        {
            get { return dateTo.Enabled; }
            set { dateTo.Enabled = value; }
        }

        public DateTime DateFromMinValue
        {
            get { return dateFrom.MinDate; }
            // A null picker makes Clamp use the widest range any DateTimePicker accepts, so a
            // limit outside it is moved in rather than rejected.
            set { dateFrom.MinDate = Clamp(null, value); }
        }

        public DateTime DateFromMaxValue
        {
            get { return dateFrom.MaxDate; }
            set { dateFrom.MaxDate = Clamp(null, value); }
        }

        public DateTime DateToMinValue
        {
            get { return dateTo.MinDate; }
            set { dateTo.MinDate = Clamp(null, value); }
        }

        public DateTime DateToMaxValue
        {
            get { return dateTo.MaxDate; }
            set { dateTo.MaxDate = Clamp(null, value); }
        }

        public bool PeriodLabelVisible
        {
            get { return labelFrom.Visible; }
            set { labelFrom.Visible = value; }
        }

        /// <summary>
        /// The designer's period options; the control always shows two free days.
        /// </summary>
        public bool CurrentPeriodOnly { get; set; }

        public bool CustomPeriodsVisible { get; set; }

        public bool ShowCurrentPeriod { get; set; }

        public bool ShowTime { get; set; }

        public bool VerticalLayout { get; set; }

        /// <summary>
        /// The date brought within the picker's range (or the range any picker takes).
        /// </summary>
        private static DateTime Clamp(DateTimePicker picker, DateTime value)
        {
            var min = picker?.MinDate ?? DateTimePicker.MinimumDateTime;
            var max = picker?.MaxDate ?? DateTimePicker.MaximumDateTime;
            // A value below min returns min and one above max returns max. A value equal to a
            // bound, or between the bounds, is returned unchanged.
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>
        /// A first day after the last one is kept: the page that reads the period refuses it.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            PeriodChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both pickers start at today, and the handlers are attached only after those values are
        /// set, so building the control raises no PeriodChanged. labelFrom is kept in a field so
        /// PeriodLabelVisible can hide it, while the "to" label stays local.
        /// </summary>
        private void InitializeComponent()
        {
            labelFrom = new Label { Text = "Period from", AutoSize = true, Anchor = AnchorStyles.Left };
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
