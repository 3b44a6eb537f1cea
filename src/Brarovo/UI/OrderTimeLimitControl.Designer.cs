using System.ComponentModel;

namespace Brarovo.UI
{
	partial class OrderTimeLimitControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderTimeLimitControl));
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
			this.textEditDays = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
			this.timeEditPeriod = new DevExpress.XtraEditors.TimeEdit();
			this.labelTime = new DevExpress.XtraEditors.LabelControl();
			this.labelDate = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDays.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditPeriod.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.checkEdit, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.textEditDays, 2, 2);
			this.tableLayoutPanel.Controls.Add(this.timeEditPeriod, 2, 1);
			this.tableLayoutPanel.Controls.Add(this.labelTime, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.labelDate, 0, 2);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// checkEdit
			// 
			resources.ApplyResources(this.checkEdit, "checkEdit");
			this.checkEdit.Name = "checkEdit";
			this.checkEdit.Properties.AutoWidth = true;
			this.checkEdit.Properties.Caption = resources.GetString("checkEdit.Properties.Caption");
			this.checkEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// textEditDays
			// 
			resources.ApplyResources(this.textEditDays, "textEditDays");
			this.textEditDays.DisableValidationOnLostFocus = false;
			this.textEditDays.Name = "textEditDays";
			this.textEditDays.Properties.AllowNegativNumber = false;
			this.textEditDays.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.textEditDays.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEditDays.Properties.Appearance.BackColor")));
			this.textEditDays.Properties.Appearance.Options.UseBackColor = true;
			this.textEditDays.Properties.DataType = Brarovo.Framework.UI.Common.DataType.NonNegativeInteger;
			this.textEditDays.Properties.Mask.EditMask = resources.GetString("textEditDays.Properties.Mask.EditMask");
			this.textEditDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditDays.Properties.Mask.MaskType")));
			this.textEditDays.Properties.MaxDecimalValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.textEditDays.Properties.MaxLength = 6;
			this.textEditDays.Properties.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.textEditDays.Properties.NullText = resources.GetString("textEditDays.Properties.NullText");
			// 
			// timeEditPeriod
			// 
			resources.ApplyResources(this.timeEditPeriod, "timeEditPeriod");
			this.timeEditPeriod.Name = "timeEditPeriod";
			this.timeEditPeriod.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("timeEditPeriod.Properties.AppearanceReadOnly.BackColor")));
			this.timeEditPeriod.Properties.AppearanceReadOnly.BackColor2 = ((System.Drawing.Color)(resources.GetObject("timeEditPeriod.Properties.AppearanceReadOnly.BackColor2")));
			this.timeEditPeriod.Properties.AppearanceReadOnly.ForeColor = ((System.Drawing.Color)(resources.GetObject("timeEditPeriod.Properties.AppearanceReadOnly.ForeColor")));
			this.timeEditPeriod.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.timeEditPeriod.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.timeEditPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditPeriod.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.timeEditPeriod.Properties.Mask.EditMask = resources.GetString("timeEditPeriod.Properties.Mask.EditMask");
			this.timeEditPeriod.Properties.ValidateOnEnterKey = true;
			// 
			// labelTime
			// 
			resources.ApplyResources(this.labelTime, "labelTime");
			this.labelTime.Name = "labelTime";
			// 
			// labelDate
			// 
			resources.ApplyResources(this.labelDate, "labelDate");
			this.labelDate.Name = "labelDate";
			// 
			// OrderTimeLimitControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "OrderTimeLimitControl";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDays.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditPeriod.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditDays;
		private DevExpress.XtraEditors.CheckEdit checkEdit;
		private DevExpress.XtraEditors.TimeEdit timeEditPeriod;
		private DevExpress.XtraEditors.LabelControl labelTime;
		private DevExpress.XtraEditors.LabelControl labelDate;
	}
}
