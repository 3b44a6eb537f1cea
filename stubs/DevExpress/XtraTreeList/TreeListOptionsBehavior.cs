// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        /// <summary>Checking a node checks its child nodes, and a parent is checked when all its children are.</summary>
        public bool AllowRecursiveNodeChecking { get; set; }
    }
}
