// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid: shows its DataSource through its MainView. Underneath is a DataGridView (with a find box above and a
    /// footer strip for column totals below) that the main view fills; its key, mouse and drag events are this
    /// control's (mouse points in this control's coordinates).
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        /// <summary>The handle of the new item row.</summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        private BaseView mainView;
        private object dataSource;
        private ToolTipController toolTipController;

        public GridControl()
        {
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill, AllowDrop = true };
            Footer = new GridFooterPanel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            FindBox = new TextBox { Dock = DockStyle.Top, Visible = false };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(FindBox);
            Grid.BringToFront();
            Grid.KeyDown += (sender, e) => OnKeyDown(e);
            Grid.MouseDown += (sender, e) => OnMouseDown(ToClient(e));
            Grid.MouseMove += (sender, e) =>
            {
                var args = ToClient(e);
                OnMouseMove(args);
                mainView?.RaiseMouseMove(args);
            };
            Grid.DragOver += (sender, e) => OnDragOver(e);
            Grid.DragDrop += (sender, e) => OnDragDrop(e);
            Size = new Size(400, 200);
        }

        /// <summary>Raised when the grid is first shown.</summary>
        public event EventHandler Load;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                (mainView as ColumnView)?.SetDataSource(value);
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                {
                    return;
                }
                var oldView = mainView;
                mainView = value;
                oldView?.LayoutChanged();
                if (value != null)
                {
                    if (value.GridControl == this)
                    {
                        value.LayoutChanged();
                    }
                    value.GridControl = this;
                    (value as ColumnView)?.SetDataSource(dataSource);
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public BarManager MenuManager { get; set; }

        /// <summary>Shows the tooltips its GetActiveObjectInfo gives for points of this grid.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController = value;
                value?.Watch(this);
            }
        }

        internal DataGridView Grid { get; }

        internal Panel Footer { get; }

        internal TextBox FindBox { get; }

        public void BeginUpdate()
        {
            mainView?.BeginUpdate();
        }

        public void EndUpdate()
        {
            mainView?.EndUpdate();
        }

        /// <summary>Reloads the rows from the data source.</summary>
        public void RefreshDataSource()
        {
            mainView?.RefreshData();
        }

        /// <summary>
        /// BeginInit and EndInit are empty in this stub. DevExpress holds back the grid's setup
        /// until EndInit, while here each property takes effect as soon as it is set.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            mainView?.LayoutChanged();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Load?.Invoke(this, EventArgs.Empty);
        }

        private MouseEventArgs ToClient(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, Grid.Left + e.X, Grid.Top + e.Y, e.Delta);
        }
    }
}
