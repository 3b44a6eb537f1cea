namespace Brarovo.Data
{
    /// <summary>
    /// How far the production orders of a consolidated order have gone, in percent of the orders.
    /// </summary>
    public class ConsolidatedOrderStatus
    {
        public int OrderedPercent { get; set; }

        public int ReadyForShipmentPercent { get; set; }

        public int ShippedPercent { get; set; }

        public int ReceivedPercent { get; set; }
    }
}
