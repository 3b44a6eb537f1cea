// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public partial class TreeListNodesIterator
    {
        private readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            this.treeList = treeList;
        }

        /// <summary>Runs the operation on every node of the tree, each node before its children.</summary>
        public void DoOperation(Action<TreeListNode> operation)
        {
            Visit(treeList.Nodes, operation);
        }

        private static void Visit(TreeNodeCollection nodes, Action<TreeListNode> operation)
        {
            foreach (TreeListNode node in nodes)
            {
                operation(node);
                Visit(node.Nodes, operation);
            }
        }
    }
}
