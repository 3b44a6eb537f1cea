// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree (a TreeView) of the records of DataSource: a record is put under the one whose KeyFieldName value is its
    /// ParentFieldName value. A node shows the values of the visible columns, and a check box with
    /// OptionsView.ShowCheckBoxes.
    /// </summary>
    public partial class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;

        public TreeList()
        {
            NodesIterator = new TreeListNodesIterator(this);
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();

        public string KeyFieldName { get; set; } = string.Empty;

        public string ParentFieldName { get; set; } = string.Empty;

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListNodesIterator NodesIterator { get; }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>Builds the nodes again from the data source.</summary>
        public void RefreshDataSource()
        {
            CheckBoxes = OptionsView.ShowCheckBoxes;
            BeginUpdate();
            Nodes.Clear();
            var records = (dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            var nodes = records.Select(record => new TreeListNode(record) { Text = GetNodeText(record) }).ToList();
            var nodesByKey = new Dictionary<object, TreeListNode>();
            foreach (var node in nodes)
            {
                var key = RowValueAccessor.GetValue(node.Record, KeyFieldName);
                if (key != null)
                {
                    nodesByKey[key] = node;
                }
            }
            foreach (var node in nodes)
            {
                var parentKey = RowValueAccessor.GetValue(node.Record, ParentFieldName);
                TreeListNode parent;
                if (parentKey != null && nodesByKey.TryGetValue(parentKey, out parent) && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
            }
            EndUpdate();
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node?.Record;
        }

        /// <summary>Checks or unchecks the node; recursive, its children too and its parents as AllowRecursiveNodeChecking does.</summary>
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive)
        {
            // A state of Indeterminate is stored here as unchecked, because the node keeps only a
            // bool, whereas a DevExpress TreeListNode can hold CheckState.Indeterminate.
            node.Checked = state == CheckState.Checked;
            if (recursive)
            {
                CheckRecursive(node);
            }
        }

        public void CheckAll()
        {
            NodesIterator.DoOperation(node => node.Checked = true);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Action != TreeViewAction.Unknown && OptionsBehavior.AllowRecursiveNodeChecking)
            {
                CheckRecursive(e.Node);
            }
        }

        private static void CheckRecursive(TreeNode node)
        {
            CheckChildren(node, node.Checked);
            for (var parent = node.Parent; parent != null; parent = parent.Parent)
            {
                // A parent with only some of its children checked becomes unchecked in this stub,
                // whereas DevExpress recursive checking can show such a parent as indeterminate.
                parent.Checked = parent.Nodes.Cast<TreeNode>().All(child => child.Checked);
            }
        }

        private static void CheckChildren(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = check;
                CheckChildren(child, check);
            }
        }

        private string GetNodeText(object record)
        {
            var texts = Columns.Where(column => column.Visible)
                .Select((column, index) => new { Column = column, Order = index })
                .OrderBy(x => x.Column.VisibleIndex)
                .ThenBy(x => x.Order)
                .Select(x => Convert.ToString(RowValueAccessor.GetValue(record, x.Column.FieldName)))
                .Where(text => !string.IsNullOrEmpty(text));
            return string.Join(" | ", texts);
        }
    }
}
