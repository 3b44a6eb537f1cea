// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a GridControl's data. Updates are held back between BeginUpdate/EndUpdate (and BeginInit/EndInit).</summary>
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int lockCount;
        private bool layoutPending;
        private bool dataPending;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        /// <summary>A click on a column header or on a cell that no in-place editor takes; the arguments are MouseEventArgs in the GridControl's coordinates.</summary>
        public event EventHandler Click;

        /// <summary>A move of the mouse over the rows, in the GridControl's coordinates.</summary>
        public event MouseEventHandler MouseMove;

        public string Name { get; set; } = string.Empty;

        public BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                OnGridControlChanged();
            }
        }

        public abstract int RowCount { get; }

        protected bool IsLocked
        {
            get { return lockCount > 0; }
        }

        /// <summary>Gives the keyboard focus to the rows.</summary>
        public void Focus()
        {
            GridControl?.Grid.Focus();
        }

        public void BeginUpdate()
        {
            lockCount++;
        }

        public void EndUpdate()
        {
            if (lockCount > 0)
            {
                lockCount--;
            }
            if (lockCount == 0)
            {
                FlushPending();
            }
        }

        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            dataPending = true;
            EndUpdate();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            layoutPending = true;
            EndUpdate();
        }

        /// <summary>Reloads the rows from the data source (sorting them again) and shows them.</summary>
        public void RefreshData()
        {
            if (IsLocked)
            {
                dataPending = true;
                return;
            }
            OnRefreshData();
        }

        /// <summary>Rebuilds the shown columns and rows.</summary>
        public void LayoutChanged()
        {
            if (IsLocked)
            {
                layoutPending = true;
                return;
            }
            OnLayoutChanged();
        }

        protected abstract void OnRefreshData();

        protected abstract void OnLayoutChanged();

        protected virtual void OnGridControlChanged()
        {
            LayoutChanged();
        }

        protected internal virtual void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        protected void RaiseKeyUp(KeyEventArgs e)
        {
            KeyUp?.Invoke(this, e);
        }

        protected void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void RaiseMouseMove(MouseEventArgs e)
        {
            MouseMove?.Invoke(this, e);
        }

        private void FlushPending()
        {
            var layout = layoutPending;
            var data = dataPending;
            layoutPending = false;
            dataPending = false;
            if (layout)
            {
                OnLayoutChanged();
            }
            if (data)
            {
                OnRefreshData();
            }
        }
    }
}
