using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// The kind of value a BrarovoTextEdit holds.
    /// </summary>
    public enum DataType
    {
        String,
        Decimal,
        NonNegativeInteger,

        /// <summary>
        /// An amount (a decimal).
        /// </summary>
        Amount,

        /// <summary>
        /// A price (a decimal).
        /// </summary>
        Price
    }

    /// <summary>
    /// The settings of a BrarovoTextEdit: the kind of its value and the numbers it takes.
    /// </summary>
    public class RepositoryItemBrarovoTextEdit : RepositoryItemTextEdit
    {
        public DataType DataType { get; set; }

        public bool AllowNegativNumber { get; set; } = true;

        public decimal MinDecimalValue { get; set; } = decimal.MinValue;

        public decimal MaxDecimalValue { get; set; } = decimal.MaxValue;

        public override BaseEdit CreateEditor()
        {
            return new BrarovoTextEdit();
        }
    }
}
