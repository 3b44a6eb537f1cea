/*
 * Searches a tree list's nodes for the next one whose record name contains the text, ignoring case
 * under the current culture, and focuses it. The search wraps past the end, and a backward search
 * walks the same node list reversed.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.Helpers
{
    /// <summary>
    /// Finds in the product tree the next group or product whose name holds the text, and focuses it.
    /// </summary>
    public class NomenclatureTreeSearchClient : ISearchClient
    {
        private readonly TreeList treeList;

        public NomenclatureTreeSearchClient(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public bool Find(string text, bool forward)
        {
            var nodes = new List<TreeListNode>();
            treeList.NodesIterator.DoOperation(nodes.Add);
            if (!forward)
            {
                nodes.Reverse();
            }
            // With no focused node IndexOf gives -1, so the scan starts at the first node.
            var start = nodes.IndexOf(treeList.FocusedNode) + 1;
            for (var i = 0; i < nodes.Count; i++)
            {
                // Modulo wraps the scan: with 5 nodes and focus at 3 the order is 4, 0, 1, 2, 3,
                // so the focused node is checked last. An empty list skips the loop and returns
                // false.
                var node = nodes[(start + i) % nodes.Count];
                var item = (NomenclatureListItem)treeList.GetDataRecordByNode(node);
                if (item.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    treeList.FocusedNode = node;
                    return true;
                }
            }
            return false;
        }
    }
}
