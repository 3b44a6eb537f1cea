// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        String,
        Boolean,
        Object,
    }
}
