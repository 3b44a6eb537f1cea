// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a TreeList: one record of its data source.</summary>
    public partial class TreeListNode : TreeNode
    {
        internal TreeListNode(object record)
        {
            Record = record;
        }

        internal object Record { get; }
    }
}
