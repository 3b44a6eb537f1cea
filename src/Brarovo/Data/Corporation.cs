namespace Brarovo.Data
{
    /// <summary>
    /// The company's own settings: its GLN, how it accounts VAT, and whether processed production orders lose
    /// their zero rows.
    /// </summary>
    public class Corporation
    {
        public string Gln { get; set; }

        public VatAccounting VatAccounting { get; set; }

        public bool DeleteZeroProductionOrderItems { get; set; }
    }
}
