namespace Brarovo.Data
{
    /// <summary>
    /// A row that the supplier's answer adds to an external order (no product of ours).
    /// </summary>
    public class EdiAdditionalItem
    {
        public string InternalCode { get; set; }

        public string Description { get; set; }

        public string SupplierCode { get; set; }

        public string EdiAmountUnit { get; set; }

        public decimal OnePlaceAmount { get; set; }

        public decimal Amount { get; set; }

        public decimal PriceVAT { get; set; }

        public decimal Price { get; set; }

        public decimal SumWithVAT { get; set; }

        public decimal Sum { get; set; }

        public string Comment { get; set; }
    }
}
