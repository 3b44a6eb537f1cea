// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// DevExpress also has a FindClick value, which this stub lacks.
    /// </summary>
    public enum FindMode
    {
        Default,
        Always,
    }
}
