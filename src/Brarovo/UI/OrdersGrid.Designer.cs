using System.ComponentModel;
namespace Brarovo.UI {
    partial class OrdersGrid {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersGrid));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageProductionOrder = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageExternalOrder = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageProductionOrder;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageProductionOrder,
            this.tabPageExternalOrder});
            // 
            // tabPageProductionOrder
            // 
            this.tabPageProductionOrder.Name = "tabPageProductionOrder";
            resources.ApplyResources(this.tabPageProductionOrder, "tabPageProductionOrder");
            // 
            // tabPageExternalOrder
            // 
            this.tabPageExternalOrder.Name = "tabPageExternalOrder";
            resources.ApplyResources(this.tabPageExternalOrder, "tabPageExternalOrder");
            // 
            // OrdersGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "OrdersGrid";
            this.Load += new System.EventHandler(this.OrdersGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageProductionOrder;
        private DevExpress.XtraTab.XtraTabPage tabPageExternalOrder;
    }
}
