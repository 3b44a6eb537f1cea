using System.ComponentModel;

namespace Brarovo.UI
{
    partial class OrderTimeLimitForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderTimeLimitForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanelContent = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.datePreEnd = new Brarovo.UI.OrderTimeLimitControl();
            this.dateEnd = new Brarovo.UI.OrderTimeLimitControl();
            this.tableLayoutPanelContent.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // tableLayoutPanelContent
            // 
            resources.ApplyResources(this.tableLayoutPanelContent, "tableLayoutPanelContent");
            this.tableLayoutPanelContent.Controls.Add(this.datePreEnd, 0, 0);
            this.tableLayoutPanelContent.Controls.Add(this.dateEnd, 0, 1);
            this.tableLayoutPanelContent.Name = "tableLayoutPanelContent";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // datePreEnd
            // 
            this.datePreEnd.ControlsEnabled = false;
            resources.ApplyResources(this.datePreEnd, "datePreEnd");
            this.datePreEnd.Name = "datePreEnd";
            this.datePreEnd.OrderTimeLimit = null;
            // 
            // dateEnd
            // 
            this.dateEnd.ControlsEnabled = false;
            resources.ApplyResources(this.dateEnd, "dateEnd");
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.OrderTimeLimit = null;
            // 
            // OrderTimeLimitForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanelContent);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderTimeLimitForm";
            this.ShowIcon = false;
            this.tableLayoutPanelContent.ResumeLayout(false);
            this.tableLayoutPanelContent.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private OrderTimeLimitControl datePreEnd;
        private OrderTimeLimitControl dateEnd;
    }
}
